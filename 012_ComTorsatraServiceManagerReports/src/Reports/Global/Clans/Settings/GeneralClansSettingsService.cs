/*
 * Sits between the settings view model and ClansRepository. It loads the single general-settings
 * object, saves edited values, and asks the owning report to reload only after the server reports
 * success. It also records once whether the TELTARIX_SPECIFIC feature applies to the server.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings
{
    class GeneralClansSettingsService
    {
        private readonly IReportContext report;
        private readonly ClansRepository repository;
        
        public GeneralClansSettingsService(IServer server, IReportContext report)
        {
            this.report = report;

            this.repository = new ClansRepository(server);

            // TeltaRix is read once per service, so it decides whether the balance field is visible
            // while the window is open.
            this.TeltaRix = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TELTARIX_SPECIFIC), server);
        }

        public bool TeltaRix { get; }

        /// <summary>
        /// When the call succeeds, the first returned object is cast to GeneralClansSettings; First
        /// requires at least one object. A failed call yields CallResult.Empty, which callers
        /// detect through IsLoaded.
        /// </summary>
        public async Task<CallResult<GeneralClansSettings>> LoadSettings()
        {
            var result = await this.repository.GetGeneralClanSettings();

            return result.IsLoaded
                ? new CallResult<GeneralClansSettings>(result.Objects.Cast<GeneralClansSettings>().First())
                : CallResult<GeneralClansSettings>.Empty;
        }

        /// <summary>
        /// The report reloads only on success, so a failed save leaves the displayed report
        /// unchanged. The same flag is returned to the caller.
        /// </summary>
        public async Task<bool> SaveSettings(GeneralClansSettings settings)
        {
            var callResult = await repository.SetGeneralClanSettings(settings);

            if (callResult.IsLoaded)
                this.report.ReloadReport();

            return callResult.IsLoaded;
        }
    }
}
