/*
 * Drives a reserve-slot-machine dialog. Show copies the service's default hours, checkbox state
 * and machine name into the view, then displays it. Save validates the editors, disables saving
 * and hands the checkbox, the player picked in the embedded user search and the hours to the
 * service. The constructor wires the service's completion callback to the view's OnSave handler.
 * OnSave closes the dialog on success or passes the errors to OnErrorSave.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Common
{
    internal abstract class BaseReserveSlotMachinePresenter
    {
        private readonly IReserveSlotMachineView view;
        private readonly BaseReserveSlotMachineService reserveSlotMachineService;

        protected readonly FindSingleObjectPresenter<FoundUserByNicknameOrShortIdRow> findUserPresenter;

        protected BaseReserveSlotMachinePresenter(BaseReserveSlotMachineService reserveSlotMachineService,
            IReserveSlotMachineView view)
        {
            this.reserveSlotMachineService = reserveSlotMachineService;
            this.view = view;

            // This must be set before any Save, because the service reports completion only
            // through this delegate.
            reserveSlotMachineService.OnSave = view.OnSave;

            // The user search combines the view's embedded search view with the service's
            // nickname/short-id search; its Selected row supplies the player id in Save.
            findUserPresenter = new FindSingleObjectPresenter<FoundUserByNicknameOrShortIdRow>(view.FindUserView,
                reserveSlotMachineService.FindUserByNicknameOrShortIdService);
        }

        /// <summary>
        /// This runs on every Show, so each Show resets the view to the service's values;
        /// subclasses may override it to fill more fields.
        /// </summary>
        protected virtual void Init()
        {
            view.Hours = reserveSlotMachineService.Hours;
            view.ReserveForPlayerChecked = reserveSlotMachineService.ReserveForPlayerChecked;
            view.SetMachineName(reserveSlotMachineService.MachineName);
        }

        public void Show()
        {
            Init();
            view.Show();
        }

        public void Cancel()
        {
            view.Close();
        }

        public void Change()
        {
            // Feeds the view's own checkbox value back to its OnReserveForPlayerChecked handler.
            view.OnReserveForPlayerChecked(view.ReserveForPlayerChecked);
        }

        public void Save()
        {
            if (!view.ValidateEditors())
            {
                return;
            }

            // Saving is disabled before the call so a second click cannot start another save;
            // OnErrorSave turns it back on.
            view.EnableSave(false);

            // This is null when no user is selected in the search, so the service then receives a
            // null player id.
            BLBaseGUID playerId = findUserPresenter.Selected?.User.Guid;

            reserveSlotMachineService.Save(view.ReserveForPlayerChecked, playerId, view.Hours);
        }

        public void OnSave(bool isLoaded, IReadOnlyList<BLLogicError> errors)
        {
            if (isLoaded)
            {
                view.Close();
            }
            else
            {
                OnErrorSave(errors);
            }
        }

        private void OnErrorSave(IReadOnlyList<BLLogicError> errors)
        {
            // When there are errors, the messages are shown and the dialog closes. With an empty
            // list the dialog stays open. Either way saving is re-enabled.
            if (errors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(errors);
                view.Close();
            }

            view.EnableSave(true);
        }
    }
}
