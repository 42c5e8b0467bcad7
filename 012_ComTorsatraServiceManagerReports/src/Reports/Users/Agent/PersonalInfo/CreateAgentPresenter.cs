/*
 * Runs the create-agent dialog by tying the form to the service and to a nested revenue settings
 * presenter. Show fills the form from the service's new-agent object, shows it, and starts an
 * asynchronous load; Save is enabled only after that load succeeds. Save checks the editors and
 * the revenue settings, copies the chosen wallet and the edited values into the object, and then
 * sends it. A successful result closes the form; a false result or an exception enables Save
 * again.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    internal class CreateAgentPresenter
    {
        private readonly CreateAgentForm view;
        private readonly CreateAgentService createAgentService;
        private readonly AgentRevenueSettingsPresenter agentRevenueSettingsPresenter;

        public CreateAgentPresenter(CreateAgentForm view, CreateAgentService createAgentService)
        {
            this.view = view;
            // Registers with the view at once so button clicks reach this presenter.
            view.SetPresenter(this);

            // The nested presenter gets the same service instance as this one.
            agentRevenueSettingsPresenter = new AgentRevenueSettingsPresenter(view.AgentRevenueSettingsControl, createAgentService);

            this.createAgentService = createAgentService;
        }

        public void Show()
        {
            view.SetAgentPersonal(AgentPersonal);
            if (!createAgentService.MultipleGeneralWallets)
            {
                view.HideRevenueCurrency();
            }
            view.AddWallets(AffiliateWallet.Wallets);
            // Wallets must be added before the selection is set, because selection looks items up
            // by key.
            view.SelectedWalletId = AffiliateWallet.SelectedWalletId;

            view.Show();

            EnableSave(false);
            LoadCall();
        }

        private BLNewAgentPersonal AgentPersonal => createAgentService.AgentPersonal;

        private WalletSelector AffiliateWallet => AgentPersonal.AffiliateWallet;

        /// <summary>
        /// Exceptions are caught here because async void cannot pass them to a caller; on failure
        /// the error is shown and Save stays disabled, so only Cancel is left.
        /// </summary>
        private async void LoadCall()
        {
            try
            {
                await createAgentService.Load();
                OnLoad(true);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }

        }

        private void OnLoad(bool isLoaded)
        {
            if (isLoaded)
            {
                agentRevenueSettingsPresenter.Init();
                EnableSave(true);
            }
        }

        private void EnableSave(bool enable)
        {
            view.EnableSave(enable);
        }

        public void Save()
        {
            // Each failed check returns with Save still enabled, so the user can correct the input
            // and try again.
            if (!view.ValidateControls())
            {
                return;
            }
            
            if (!agentRevenueSettingsPresenter.Save())
            {
                return;
            }
            
            // The chosen wallet is written into the agent object before the request, because the
            // service sends that object.
            AffiliateWallet.SelectedWalletId = view.SelectedWalletId;

            view.UpdateAndSaveModel();
            // Disabled while the request runs so it cannot be sent twice; re-enabled if it fails.
            EnableSave(false);
            SaveCall();
        }

        private async void SaveCall()
        {
            try
            {
                OnSave(await createAgentService.Save());
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
                EnableSave(true);
            }

        }

        /// <summary>
        /// Receives the service's IsLoaded result; false leaves the form open.
        /// </summary>
        private void OnSave(bool isLoad)
        {
            if (isLoad)
            {
                view.Close();
            }
            else
            {
                EnableSave(true);
            }
        }

        public void Close()
        {
            view.Close();
        }
    }
}
