/*
 * Popup picker view for tournament settings. It shows each row's HTML Description in a single
 * column. The popup is kept at least 520 pixels wide at the popup control's current height. The
 * chosen row is shown as its short ToString text.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class FindTournamentSettingView : FindSingleObjectView<FoundTournamentSettingRow>
    {
        public FindTournamentSettingView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
        {
            AddHtmlColumn("Description");
        }

        protected override Size GetPopupFormMinSize()
        {
            return new Size(520, ResultContent.PopupControl.Height);
        }

        protected override string SelectedToString(FoundTournamentSettingRow selected)
        {
            return selected.ToString();
        }
    }
}
