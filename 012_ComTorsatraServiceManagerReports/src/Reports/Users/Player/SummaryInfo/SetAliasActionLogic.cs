/*
 * Asks for one alias and applies it to every selected player summary. The dialog is prefilled from
 * the existing aliases, and the change is sent to the server only when the user confirms.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo {
   internal class SetAliasActionLogic {
      public void Call(IList<BLBase> selectedObjects, IServer server) {
         // The first selected element supplies the name in the prompt, the empty-alias flag and
         // the fallback text.
         BLPlayer firstPlayer = selectedObjects.GetFirstElement<BLPlayerSummaryInfo>().Player;
         int selectedPlayerCount = selectedObjects.Count;
         bool isMultiple = selectedPlayerCount > 1;

         string message = isMultiple
            ? string.Format(Resources.SET_ALIAS_FOR_SELECTED_PLAYERS, selectedPlayerCount)
            : string.Format(Resources.SET_ALIAS_FOR_SELECTED_PLAYER, firstPlayer.IdentifyName);

         // Only the first player's alias decides this flag, even when several players are
         // selected.
         bool isAliasEmpty = string.IsNullOrEmpty(firstPlayer.Alias);

         SetAliasDialogForm form = new SetAliasDialogForm(Resources.SET_ALIAS, message, isMultiple, isAliasEmpty);
         form.SetEditTextMaxLength(50);

         string editText;
         if (selectedPlayerCount == 1) {
            // With one player, an empty-string alias is kept as is. Only a null alias falls back
            // to IdentifyName.
            editText = firstPlayer.Alias ?? firstPlayer.IdentifyName;
         } else {
            // With several players, the first non-empty alias in selection order is used. If none
            // exists, the first player's IdentifyName is used.
            editText = selectedObjects
                          .Select(o => ((BLPlayerSummaryInfo)o).Player.Alias)
                          .FirstOrDefault(a => !string.IsNullOrEmpty(a))
                       ?? firstPlayer.IdentifyName;
         }

         form.EditText = editText;

         if (form.ShowDialog() != DialogResult.OK) {
            return;
         }

         // A blank entry is sent as null, and other text is trimmed, so "  Bob " is sent as "Bob".
         string aliasToSet = string.IsNullOrWhiteSpace(form.EditText) ? null : form.EditText.Trim();
         SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_ALIAS, server,
            aliasToSet,
            TLConverter.PrepareGUIDArray(selectedObjects));
      }
   }
}
