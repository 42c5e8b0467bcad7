/*
 * Coordinates the reserve-all dialog and its service. Show sets the hours field, disables Reserve,
 * displays the form and then starts the load. The private OnLoad stores the counts and goes
 * through the form's Invoke to the public OnLoad, which enables Reserve and fills the totals on
 * success. Save disables Reserve during the call, and OnSave then closes the form on success or
 * re-enables Reserve on failure. slotMachineCounts carries the data between the two OnLoad steps.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll {
    internal class ReserveAllSlotMachinesPresenter {
        private readonly ReserveAllSlotMachinesForm view;
        private readonly ReserveAllSlotMachinesService reserveAllSlotMachinesService;
        private BLSlotMachineCounts slotMachineCounts;

        public ReserveAllSlotMachinesPresenter(ReserveAllSlotMachinesService reserveAllSlotMachinesService, ReserveAllSlotMachinesForm view) {
            this.reserveAllSlotMachinesService = reserveAllSlotMachinesService;

            this.view = view;
            this.view.SetPresenter(this);

            this.reserveAllSlotMachinesService.OnLoad = OnLoad;
            // Routing OnSave through the form lets the result pass through Invoke before it
            // reaches this presenter's OnSave.
            this.reserveAllSlotMachinesService.OnSave = this.view.OnSave;
        }

        public void Show() {
            view.Hours = this.reserveAllSlotMachinesService.Hours;
            view.EnableSave(false);
            // The form is shown before Load starts, so its handle exists by the time the load
            // result is passed back with Invoke.
            this.view.Show();
            this.reserveAllSlotMachinesService.Load();
        }

        void OnLoad(bool isLoaded, BLSlotMachineCounts slotMachineCounts) {
            this.slotMachineCounts = slotMachineCounts;
            this.view.OnLoad(isLoaded);
        }

        public void OnLoad(bool isLoaded) {
            // After a failed load Reserve stays disabled and the totals stay blank; the stored
            // counts are null then.
            if (isLoaded) {
                view.EnableSave(true);
                this.view.SetTotalOccupied(this.slotMachineCounts.OccupiedMachines);
                this.view.SetTotalReserved(this.slotMachineCounts.ReservedMachines);
            }
        }

        public void Cancel() {
            this.view.Close();
        }

        public void Save() {
            // Disabling Reserve first stops a second click from sending another request before
            // OnSave arrives.
            view.EnableSave(false);
            reserveAllSlotMachinesService.Save(this.view.Hours);
        }

        public void OnSave(bool isLoaded) {
            if (isLoaded) {
                this.view.Close();
                return;
            }

            view.EnableSave(true);
        }
    }
}
