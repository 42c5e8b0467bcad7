/*
 * Popup list view for picking one tournament series, with a grey short-id column followed by name
 * and creation date columns. The chosen row is shown in the editor as its GetDescription text,
 * such as "Main (created ...)".
 */
using System.Drawing;
using DevExpress.XtraEditors;
using FindSingleObjectView = Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single.FindSingleObjectView<Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search.FoundTournamentSeriesRow>;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search
{
    internal class FindTournamentSeriesView : FindSingleObjectView
    {
        public FindTournamentSeriesView(PopupContainerEdit popupContainerEdit) : base(popupContainerEdit)
        {
            // These strings name properties of FoundTournamentSeriesRow; renaming a row property
            // means updating the matching string here.
            AddColumn("SatelliteSeriesIdString", Color.Gray);
            AddColumn("Name");
            AddColumn("CreationDate");
        }

        protected override string SelectedToString(FoundTournamentSeriesRow selected)
        {
            return selected.GetDescription();
        }
    }
}
