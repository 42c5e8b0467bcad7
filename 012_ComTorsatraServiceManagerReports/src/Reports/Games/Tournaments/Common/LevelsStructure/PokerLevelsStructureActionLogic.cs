/*
 * Opens the level structure window in create, edit or view mode and forwards save notifications
 * from the per-type services to OnLevelStructureSaved. Each call builds one level structure view
 * model per requested tournament type, keyed by type, and shows a new window holding them. It then
 * starts the requested mode on the returned view model. Poker uses the blind structure service and
 * Chinese poker uses the points structure service, both bound to the same server. Handlers must be
 * attached to OnLevelStructureSaved before Create, Edit or View, because each service copies the
 * event's handler list when it is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.View;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure
{
    class PokerLevelsStructureActionLogic
    {
        private readonly IServer server;

        /// <summary>
        /// A handler added after a window has opened does not reach that window's services, because
        /// InitService copied the delegate's value when the view models were created.
        /// </summary>
        public event Action<SavePokerLevelsStructureEventArgs> OnLevelStructureSaved;

        public PokerLevelsStructureActionLogic(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Poker is always offered, and Chinese poker is added only when the server has the Chinese
        /// poker tournaments feature, so the window gets one or two types.
        /// </summary>
        public void Create()
        {
            var tournamentTypes = new List<TournamentType> { TournamentType.Poker };
            if (FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.CHINESE_POKER_TOURNAMENTS), server))
            {
                tournamentTypes.Add(TournamentType.Chinese);
            }

            Show(tournamentTypes).Create(EnableExport);
        }

        /// <summary>
        /// Opens the creation window for the given type only; the single-element array goes to the
        /// private list overload.
        /// </summary>
        public void Create(TournamentType tournamentType)
        {
            Create(new[] { tournamentType });
        }

        private void Create(IReadOnlyList<TournamentType> tournamentTypes)
        {
            Show(tournamentTypes).Create(EnableExport);
        }

        public void Edit(TournamentType tournamentType, BLBaseGUID levelStructureId)
        {
            var viewModel = Show(tournamentType);
            Edit(viewModel, levelStructureId);
        }

        /// <summary>
        /// This is async void, so the public Edit returns as soon as the window is shown. Load
        /// failures are caught here and passed to MessageHelper, because no caller can observe
        /// them.
        /// </summary>
        private async void Edit(PokerLevelsStructuresViewModel viewModel, BLBaseGUID levelStructureId)
        {
            try
            {
                await viewModel.Edit(levelStructureId, EnableExport);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        public void View(TournamentType tournamentType, BLBaseGUID levelStructureId)
        {
            var viewModel = Show(tournamentType);
            View(viewModel, levelStructureId);
        }

        private PokerLevelsStructuresViewModel Show(TournamentType tournamentType)
        {
            return Show(new[] { tournamentType });
        }

        /// <summary>
        /// Each type gets its own view model and service. ToDictionary would throw on a repeated
        /// type, but the callers here never pass one. The window is shown before the view model is
        /// returned, so Edit and View load into a window that is already visible.
        /// </summary>
        private PokerLevelsStructuresViewModel Show(IReadOnlyList<TournamentType> tournamentTypes)
        {
            var viewModel = new PokerLevelsStructuresViewModel(
                 tournamentTypes.ToDictionary(i => i, CreateLevelStructureViewModel),
                 new WebDocPageUrl(server.Url));
            var window = new PokerLevelsStructureWindow(viewModel);
            window.Show();

            return viewModel;
        }

        private async void View(PokerLevelsStructuresViewModel viewModel, BLBaseGUID levelStructureId)
        {
            try
            {
                await viewModel.View(levelStructureId, EnableExport);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        private PokerBlindStructureService CreatePokerBlindStructureService()
        {
            var service = new PokerBlindStructureService(new PokerBlindStructureRepository(server));
            InitService(service);
            return service;
        }

        private ChinesePokerPointsStructureService CreateChinesePokerPointsStructureService()
        {
            var service = new ChinesePokerPointsStructureService(new ChinesePokerPointsStructureRepository(server));
            InitService(service);
            return service;
        }

        /// <summary>
        /// Adds the event's delegate value at this moment: if nothing is subscribed yet, nothing is
        /// added, and later subscriptions are not forwarded to this service.
        /// </summary>
        private void InitService(PokerLevelsStructureService service)
        {
            service.LevelStructureSaved += OnLevelStructureSaved;
        }

        private IPokerLevelsStructureViewModel CreateLevelStructureViewModel(TournamentType tournamentType)
        {
            // A separate dialog service is created for each view model. An unsupported type throws
            // here, before Show creates the window.
            var dialogService = new DialogService();
            switch (tournamentType)
            {
                case TournamentType.Poker:
                    return new PokerBlindStructureViewModel(CreatePokerBlindStructureService(), dialogService);
                case TournamentType.Chinese:
                    return new ChinesePokerPointsStructureViewModel(CreateChinesePokerPointsStructureService(), dialogService);
                default:
                    throw new TorsatraException($"Unsupported {nameof(tournamentType)}: {tournamentType}");
            }
        }

        /// <summary>
        /// Evaluated on every access, so each Create, Edit or View passes the export permission as
        /// it stands at that moment.
        /// </summary>
        private bool EnableExport => PermissionsUtils.Check("Export data", server);
    }
}
