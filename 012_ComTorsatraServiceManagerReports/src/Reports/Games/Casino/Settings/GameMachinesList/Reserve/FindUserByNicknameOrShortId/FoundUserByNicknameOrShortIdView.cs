/*
 * Sets up the popup grid for the player search and the text shown in the editor once a row is
 * picked. The constructor adds three columns, whose strings match the row's ShortId, Name and Face
 * properties. The face is drawn in gray both in its column and in the selected text.
 */
using System.Drawing;
using System.Text;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId {
    internal class FoundUserByNicknameOrShortIdView : FindSingleObjectView<FoundUserByNicknameOrShortIdRow> {
        public FoundUserByNicknameOrShortIdView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit) {
            AddColumn("ShortId", Color.Black);
            AddColumn("Name", Color.Black);
            AddColumn("Face", Color.Gray);
        }

        /// <summary>
        /// Builds the name, then ", " and the face wrapped in a gray color tag when a face is
        /// present. For example, "ace" with face "F1" gives "ace,
        /// &lt;color=gray&gt;F1&lt;/color&gt;". Without a face only the name is returned.
        /// </summary>
        protected override string SelectedToString(FoundUserByNicknameOrShortIdRow user) {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(user.Name);
            if (!string.IsNullOrEmpty(user.Face)) {
                stringBuilder.Append(", ");

                stringBuilder.Append($"<color=gray>{user.Face}</color>");
            }

            return stringBuilder.ToString();
        }
    }
}
