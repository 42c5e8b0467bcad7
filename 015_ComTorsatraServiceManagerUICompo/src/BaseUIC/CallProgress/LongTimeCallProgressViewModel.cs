/*
 * A loading view model that exposes a bindable progress value and, when closed, tells the
 * long-running call service to cancel its call before the base close logic runs.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CallProgress {
    public class LongTimeCallProgressViewModel : BaseLoadingViewModel {
        private readonly ILongTimeCallService longTimeCallService;
        private double progress;

        public LongTimeCallProgressViewModel(ILongTimeCallService longTimeCallService) {
            this.longTimeCallService = longTimeCallService;
        }

        /// <summary>
        /// A plain double, with no range check applied here.
        /// </summary>
        public double Progress {
            get { return progress; }
            set { SetPropertyValue(ref progress, value); }
        }

        protected override void Close() {
            longTimeCallService.CancelCall();
            base.Close();
        }
    }
}
