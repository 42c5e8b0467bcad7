/*
 * Sits between the view model and the repository. It passes updates straight through and relays
 * save outcomes to subscribers such as EditIovationSettingsActionLogic.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class IovationSettingsService
    {
        private readonly IovationSettingsRepository repository;

        public event Action<bool> OnSave;

        internal IovationSettingsService(IovationSettingsRepository repository)
        {
            this.repository = repository;
        }

        public Task<AsyncCallEventArgs> UpdateIovationSettings(BLIovationSettingsArgs args)
        {
            return repository.UpdateIovationSettings(args);
        }

        /// <summary>
        /// The update task does not raise OnSave by itself. A caller has to report the outcome here
        /// for subscribers to reload.
        /// </summary>
        public void UpdateReport(bool isLoaded)
        {
            OnSave?.Invoke(isLoaded);
        }
    }
}
