/*
 * Loads, holds and persists one tournament jackpot for the editing form, and supplies the wallet
 * data the form needs. The constructor reads the wallet types, grouped categories, default wallet
 * and multiple-wallets feature flag once. LoadJackpot replaces the blank jackpot with the server
 * copy when an id is given, then raises OnJackpotLoaded. Save creates or updates the jackpot
 * depending on whether it has a Guid. SaveCompleted reports the result to the constructor callback
 * and to OnSaveCompleted.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal class TournamentJackpotService
    {
        private readonly BLBaseGUID jackpotId; 
        /// <summary>
        /// This callback is optional; when it is null, only OnSaveCompleted hears about saves.
        /// </summary>
        private readonly Action<bool, BLJackpotInfo> afterSaving;

        private readonly JackpotRepository repository;
        
        public event Action OnJackpotLoaded;

        public TournamentJackpotService(
            IServer server,
            BLBaseGUID jackpotId,
            Action<bool, BLJackpotInfo> action = null)
        {
            this.jackpotId = jackpotId;
            afterSaving = action;
            
            repository = new JackpotRepository(server);
            
            // This blank jackpot is kept when no id is given, so saving it creates a new one.
            Jackpot = new BLTournamentJackpot(server);
            
            var sessionData = SessionDataCache.Instance[server];

            DefaultWalletId = sessionData.Options.DefaultWalletId;
            
            var walletAttributes = WalletAttributes.General;

            GroupedWalletTypes = new WalletSelectorService(server).GetCategories(walletAttributes);
            WalletTypes = sessionData.GetWalletTypes(walletAttributes).Values.ToList();
            
            // The map is keyed by wallet Guid; ToDictionary throws if two wallet types share a
            // Guid.
            WalletShortNames = WalletTypes.ToDictionary(
                type => type.Guid, 
                type => type.ShortName);
            
            // True when the multiple-general-wallets feature is off.
            IsSingleWallet = !FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS), server, null);
            
            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }
        
        public BLTournamentJackpot Jackpot { get; private set; }

        public BLBaseGUID DefaultWalletId { get; }
        public System.Collections.Generic.IReadOnlyList<BLWalletType> WalletTypes { get; }
        public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<BLWalletType>> GroupedWalletTypes { get; }
        public System.Collections.Generic.IReadOnlyDictionary<BLBaseGUID, string> WalletShortNames { get; }
        
        public bool IsSingleWallet { get; }

        public Action<bool, BLJackpotInfo> OnSaveCompleted { get; set; }
        public WebDocPageUrl WebDocPageUrl { get; }
        
        /// <summary>
        /// As async void, this method cannot be awaited or caught by the caller, so every failure
        /// is caught below and shown through MessageHelper. On failure OnJackpotLoaded is not
        /// raised and the form stays unfilled.
        /// </summary>
        public async void LoadJackpot()
        {
            try
            {
                // A null or empty id skips the server call, and the event then fires with the
                // blank jackpot.
                if (jackpotId is not null && !jackpotId.Equals(BLBaseGUID.EmptyGuid))
                {
                    var result = await repository.GetJackpot(jackpotId);

                    // If the server reports not loaded, an error is reported and the form is not
                    // filled from the blank jackpot.
                    if (!result.IsLoaded)
                    {
                        throw new InvalidOperationException("The jackpot could not be loaded.");
                    }

                    {
                        // First throws on an empty result, which ends up in the same catch.
                        var loadedJackpot = result
                            .Objects
                            .Cast<BLJackpotInfo>()
                            .First();
                    
                        Jackpot = new BLTournamentJackpot(loadedJackpot);
                    }
                }
                
                OnJackpotLoaded?.Invoke();
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        public void Save()
        {
            // A Guid marks a jackpot already on the server, so it is updated; otherwise it is
            // created.
            if (Jackpot.Guid is not null)
            {
                repository.SetJackpot(Jackpot, null, SaveCompleted);
            }
            else
            {
                repository.CreateTournamentJackpot(Jackpot, SaveCompleted);
            }
        }
        
        private void SaveCompleted(object sender, AsyncCallEventArgs result)
        {
            var isLoaded = result.IsLoaded;
            BLJackpotInfo jackpot = null;

            if (isLoaded)
            {
                // ChangedObjects is read only on success; on failure the jackpot passed on is
                // null.
                jackpot = result.ChangedObjects.Cast<BLJackpotInfo>().First();
            }
            
            if (afterSaving is not null)
            {
                // The constructor callback runs synchronously through the dispatcher and is
                // skipped when Dispatcher is null. OnSaveCompleted below is called directly on the
                // completing thread.
                System.Windows.Application.Current.Dispatcher?.Invoke(afterSaving, isLoaded, jackpot);
            }

            OnSaveCompleted?.Invoke(isLoaded, jackpot);
        }
    }
}
