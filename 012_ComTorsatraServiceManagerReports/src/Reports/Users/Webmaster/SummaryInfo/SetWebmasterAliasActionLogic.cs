/*
 * Shows the alias dialog for one or more selected summary rows and, once the dialog is confirmed,
 * makes one asynchronous server call that sets the same alias on all of them.
 */
using System;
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

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class SetWebmasterAliasActionLogic
    {
        public void Call(IList<BLBase> selectedObjects, IServer server)
        {
            // Only the first row's webmaster drives the prompt text, the allowEmpty flag and the
            // fallback text. Every element is still assumed to be a BLWebmasterSummaryInfo.
            var webmaster = CollectionUtils.GetFirstElement<BLWebmasterSummaryInfo>(selectedObjects).Webmaster;
            int count = selectedObjects.Count;
            bool multiple = count > 1;

            string parametersStr = multiple
                ? string.Format(Resources.SET_ALIAS_FOR_SELECTED_WEBMASTERS, count)
                : string.Format(Resources.SET_ALIAS_FOR_SELECTED_WEBMASTER, webmaster.IdentifyName);

            bool allowEmpty = string.IsNullOrEmpty(webmaster.Alias);
            var aliasDialog = new SetAliasDialogForm(Resources.SET_ALIAS, parametersStr, multiple,
                allowEmpty);

            aliasDialog.SetEditTextMaxLength(50);

            string editText;
            // With one row, a null alias falls back to IdentifyName, while an empty alias stays
            // empty. With several rows, the first non-empty alias is used; for example, aliases
            // null, "" and "vip" give "vip", and if none is set, IdentifyName is used.
            if (count == 1)
                editText = webmaster.Alias ?? webmaster.IdentifyName;
            else
                editText = selectedObjects.Select(o => ((BLWebmasterSummaryInfo) o).Webmaster.Alias)
                               .FirstOrDefault(a => !string.IsNullOrEmpty(a))
                           ?? webmaster.IdentifyName;
            aliasDialog.EditText = editText;

            // Cancelling the dialog returns before any server call is made.
            if (aliasDialog.ShowDialog() != DialogResult.OK)
                return;

            // Empty or whitespace-only input is sent as null, and other input is trimmed, so "
            // vip " becomes "vip".
            string alias = string.IsNullOrWhiteSpace(aliasDialog.EditText) ? null : aliasDialog.EditText.Trim();

            // A single call carries the GUIDs of all selected rows together with one alias.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_W_MASTER_ALIAS, server, new object[]
            {
                selectedObjects.PrepareGUIDArray(),
                alias
            });
        }
    }
}
