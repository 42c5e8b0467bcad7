/*
 * Opens the windfall pot adjustment dialog for one jackpot and carries its load and save to the
 * server. Call gathers wallet names and currency codes into a shared bean, builds the presenter
 * and form around that bean, shows the form and then requests the jackpot asynchronously. The load
 * completion fills the bean and signals the presenter through bean.OnLoad. The presenter calls
 * back through the bean's Save and EditPokerWindfallSettings delegates, and the save result goes
 * to the form via bean.OnSave and to outside listeners via OnSaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{

    internal class WindfallJackpotActionLogic
    {
        private readonly WindfallJackpotBean bean;
        private readonly IServer server;
        private BLConstants constants;
        private JackpotRepository jackpotRepository;
        private BLSessionData sessionData;
        private BLWindfallJackpot windfallJackpot;
        /// <summary>
        /// Raised after each save round trip with the success flag and the first changed jackpot,
        /// or null when the save failed or reported no changed objects.
        /// </summary>
        public event Action<bool, BLJackpotInfo> OnSaved;

        public WindfallJackpotActionLogic ( IServer server )
        {
            this.server = server;
            // The bean is built once here, so the delegates it exposes stay bound to this
            // instance.
            bean = new WindfallJackpotBean
            {
                Save = Save,
                EditPokerWindfallSettings = EditPokerWindfallSettings
            };
        }

        public void Call ( BLJackpotInfo jackpot )
        {
            // The cast is unchecked, so a jackpot whose settings are not windfall settings throws
            // here.
            BLBaseGUID windfallSettingsId = ((BLWindfallJackpotSettings) jackpot.JackpotSettings).WindfallSettingsId;
            Call(windfallSettingsId);
        }

        public void Call ( BLBaseGUID windfallSettingId )
        {
            jackpotRepository = new JackpotRepository(server);
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            bean.WalletTypes = sessionData.GetWalletNames(WalletAttributes.Games);
            // Maps each Games wallet id to its currency code, so the presenter can look up both
            // the wallet name and the currency for the loaded jackpot's wallet.
            bean.CurrencyCodes = new Dictionary<BLBaseGUID, string>();
            foreach (BLBaseGUID walletId in bean.WalletTypes.Keys)
            {
                bean.CurrencyCodes.Add(walletId, sessionData.GetWalletCurrencyCode(walletId));
            }

            // The presenter's constructor sets bean.OnLoad and bean.OnSave, so it must exist
            // before the load request below. Otherwise the completion callback would find no
            // handler and the form would keep its save button disabled.
            var presenter = new WindfallJackpotPresenter(new WindfallJackpotForm(), bean);
            presenter.Show();
            jackpotRepository.GetWindfallJackpot(
                    windfallSettingId,
                    LoadWindfallJackpotCompleted);
        }

        private void LoadWindfallJackpotCompleted ( object sender, AsyncCallEventArgs eventArgs )
        {
            if (eventArgs.IsLoaded)
            {
                windfallJackpot = eventArgs.Objects.Cast<BLWindfallJackpot>().First();
                bean.WindfallJackpot = windfallJackpot;
                BLTourneySettingsStatuses tournyStatus = constants.TourneySettingsStatuses;
                BLBaseGUID windfallStatus = windfallJackpot.WindfallJackpotSettings.WindfallStatus;
                // The settings count as editable only while their status is Virgin or Closed. Any
                // other status leaves the link in view-only mode.
                bean.WindfallSettingsEdited = tournyStatus.Virgin.Equals(windfallStatus) || tournyStatus.Closed.Equals(windfallStatus);
            }
            // This is invoked on failure too, so the form receives the load flag either way.
            bean.OnLoad?.Invoke(eventArgs.IsLoaded);
        }

        private void EditPokerWindfallSettings ()
        {
            BLBaseGUID settingsId = windfallJackpot.WindfallJackpotSettings.WindfallSettingsId;
            PokerWindfallSettingsActionLogic pokerWindfallSettingsAction = new PokerWindfallSettingsActionLogic(server);
            if (bean.WindfallSettingsEdited) pokerWindfallSettingsAction.Edit(settingsId); else pokerWindfallSettingsAction.View(settingsId);
        }

        private void Save ()
        {
            jackpotRepository.SetJackpot(
                    windfallJackpot,
                    bean.Comment,
                    SaveWindfallJackpotCompleted);
        }

        private void SaveWindfallJackpotCompleted ( object sender, AsyncCallEventArgs eventArgs )
        {
            bool success = eventArgs.IsLoaded;
            // The form is told first, so it closes on success or re-enables Save on failure before
            // listeners receive the changed jackpot.
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
            BLJackpotInfo changedJackpot = null;
            if (success && eventArgs.ChangedObjects.Any())
            {
                changedJackpot = eventArgs.ChangedObjects.Cast<BLJackpotInfo>().First();
            }
            OnSaved?.Invoke(success, changedJackpot);
        }

    }
}
