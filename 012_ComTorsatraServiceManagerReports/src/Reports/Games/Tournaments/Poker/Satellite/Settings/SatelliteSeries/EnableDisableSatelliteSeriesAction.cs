/*
 * Shared base for enabling and disabling a satellite series. Subclasses supply the flag and the
 * confirmation text. Execute asks the user and, unless cancelled, calls Save. Save awaits the
 * repository call and passes the response's logic errors to the series handler.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    abstract class EnableDisableSatelliteSeriesAction : SingleSelectionAction
    {
        private readonly bool enable;
        private readonly string question;

        protected EnableDisableSatelliteSeriesAction(bool enable, string question)
        {
            this.enable = enable;
            this.question = question;
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Cancel stops before any server call; any other dialog result goes on to the save.
            if (MessageHelper.ShowQuestionMessageOkCancel(question) == DialogResult.Cancel)
            {
                return;
            }

            var seriesInfo = (BLPokerTournamentSeriesInfo)selectedObject;
            Save(seriesInfo);
        }

        /// <summary>
        /// Because the method is async void, Execute returns once the first await starts, and
        /// exceptions cannot reach the caller. They are caught here and passed to
        /// MessageHelper.ProcessError instead.
        /// </summary>
        private async void Save(BLPokerTournamentSeriesInfo seriesInfo)
        {
            try
            {
                var repository = new PokerSatelliteSeriesRepository(seriesInfo.Server);
                var response = await repository.EnableSatelliteSeries(seriesInfo.Guid, enable);

                // Server-side logic errors arrive in the response's LogicErrors, not as
                // exceptions, and are handed to EnableCompleted.
                new SatelliteSeriesHandler().EnableCompleted(response.LogicErrors);
            }
            catch (System.Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
