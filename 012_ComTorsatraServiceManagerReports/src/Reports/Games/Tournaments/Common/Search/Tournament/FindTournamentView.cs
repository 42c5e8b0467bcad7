/*
 * Popup picker view for tournaments. It shows each row's HTML Description in a single column. The
 * popup is kept at least 520 pixels wide at the popup control's current height. The chosen row is
 * shown through its ToString.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    internal class FindTournamentView : FindSingleObjectView<FoundTournamentRow>
    {
        public FindTournamentView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
        {
            AddHtmlColumn("Description");
        }

        protected override Size GetPopupFormMinSize()
        {
            return new Size(520, ResultContent.PopupControl.Height);
        }

        protected override string SelectedToString(FoundTournamentRow selected)
        {
            return selected.ToString();
        }
    }
}
