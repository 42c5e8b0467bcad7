/*
 * Connects a tournament jackpot form to its service. The constructor gives the form its wallet
 * lists and subscribes to the service's load and save notifications. Show opens the form and
 * starts loading. When the service reports the jackpot loaded, UpdateView copies its fields into
 * the form and builds the prize-pool and payout sub-presenters over the jackpot's shared Settings
 * object. Save copies the form values back, has both sub-presenters write into those Settings,
 * then asks the service to persist the jackpot; the save outcome is passed on to the form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using FeatureKeys = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class TournamentJackpotPresenter
    {
        private readonly TournamentJackpotForm view;
        private readonly TournamentJackpotService service;

        /// <summary>
        /// Both stay null until the first load notification arrives, which is what Save checks.
        /// </summary>
        private PrizePoolDistributionPresenter prizePoolDistributionPresenter;
        private PayoutSettingsPresenter payoutSettingsPresenter;
        
        public TournamentJackpotPresenter(TournamentJackpotForm view, TournamentJackpotService service)
        {
            this.view = view;
            this.service = service;
            
            view.SetPresenter(this);
            view.SetWallets(service.GroupedWalletTypes, service.WalletShortNames);

            // The service's OnSaveCompleted is a settable delegate property, so += reads it,
            // combines this handler with it and writes it back.
            service.OnSaveCompleted += OnSaveCompleted;
            service.OnJackpotLoaded += UpdateView;
        }

        private void UpdateView()
        {
            var jackpot = service.Jackpot;

            // A Guid means the jackpot already exists on the server, so its name and wallet are
            // locked. A new jackpot has no current amount worth showing yet.
            if (jackpot.Guid != null)
            {
                view.DisableNameAndWalletEdit();
            }
            else
            {
                view.HideCurrentAmount();
            }

            view.JackpotName = jackpot.Name;
            view.Wallet = jackpot.WalletId;
            view.CurrentAmount = jackpot.CurrentAmount;
            view.InitialAmount = jackpot.InitialAmount;
            view.ChanceToWin = jackpot.Settings.ChanceToWinJackpotPercent;

            // Each load builds fresh sub-presenters. Both receive the same Settings instance, so
            // their Save calls write straight into the jackpot the service will persist.
            prizePoolDistributionPresenter = new PrizePoolDistributionPresenter(
                view.PrizePoolDistributionView,
                jackpot.Settings);
            
            payoutSettingsPresenter = new PayoutSettingsPresenter(
                view.PayoutSettingsView, 
                jackpot.Settings);
            
            // The payout settings are given the wallet list, the default wallet and the
            // single-wallet flag before the prize pool is loaded.
            payoutSettingsPresenter.SetWallets(
                service.WalletTypes,
                service.DefaultWalletId,
                service.IsSingleWallet);
            
            prizePoolDistributionPresenter.Load();
        }
        
        // ReSharper disable once UnusedMember.Global
        public void Show()
        {
            view.Show();
            service.LoadJackpot();
        }

        public void OpenWebDocPage()
        {
            WebDocPages.DOCS_URL_CREATE_TOURNAMENT_JACKPOT_START.Open(service.WebDocPageUrl);
        }

        // ReSharper disable once UnusedMember.Global
        public void Save()
        {
            // Saving before any load has finished is reported to the form as a failure, rather
            // than writing the blank jackpot.
            if (prizePoolDistributionPresenter == null || payoutSettingsPresenter == null)
            {
                view.OnSaveCompleted(false);
                return;
            }

            var jackpot = service.Jackpot;

            jackpot.Name = view.JackpotName;
            jackpot.WalletId = view.Wallet;
            jackpot.CurrentAmount = view.CurrentAmount;
            jackpot.InitialAmount = view.InitialAmount;
            jackpot.Settings.ChanceToWinJackpotPercent = view.ChanceToWin;
            
            // The sub-presenters must save before service.Save, or their edits to Settings would
            // not be sent.
            prizePoolDistributionPresenter.Save();
            payoutSettingsPresenter.Save();
            
            service.Save();
        }
        
        // ReSharper disable once UnusedParameter.Local
        private void OnSaveCompleted(bool isLoaded, BLJackpotInfo jackpot)
        {
            // Only the success flag reaches the form; the returned jackpot is ignored here.
            view.OnSaveCompleted(isLoaded);
        }
    }
}
