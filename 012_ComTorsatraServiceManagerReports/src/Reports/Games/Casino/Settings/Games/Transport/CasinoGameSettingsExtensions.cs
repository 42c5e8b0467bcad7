/*
 * Converts casino game settings between transport records and business models, in both directions.
 * Create reads the per-server session data cache to turn the category id into a display name and
 * each wallet id into a currency code, then orders the per-wallet parameter groups by wallet.
 * ConvertToTransport goes the other way and writes only the id, the image and the parameter
 * groups, so name, category and face are never sent back. The private helpers convert the nested
 * autoplay and limit objects, and they let a missing optional sub-object pass through as null.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport
{
    public static class CasinoGameSettingsExtensions
    {
        public static CasinoGameSettings Create(this TCasinoGameSettings settings, IServer server)
        {
            BLBaseGUID id = TLConverterBase.GetBaseGUID(settings.guid);
            var sessionData = SessionDataCache.Instance[server];
            IDictionary<BLBaseGUID, BLGameGroupCategory> gameFilterCategories = sessionData.GamesConfig.GameFilterCategories;
            BLBaseGUID category = TLConverterBase.GetBaseGUID(settings.category);
            // The dictionary indexer needs the transport category to be present among the
            // session's game filter categories.
            string categoryName = gameFilterCategories[category].Name;

            // Sorting on the bool in descending order puts external wallets first, and ThenBy then
            // orders each part by name; for example internal "Bonus" with external "Zeta" and
            // "Alpha" gives Alpha, Zeta, Bonus.
            List<BLBaseGUID> sortedWallets = sessionData.GetWalletTypes(WalletAttributes.All)
                .OrderByDescending(pair => pair.Value.WalletAttribute.HasFlag(WalletAttribute.External))
                .ThenBy(pair => pair.Value.Name).Select(pair => pair.Key).ToList();

            // Groups follow the wallet order worked out above. A wallet type missing from that
            // list gets IndexOf -1 and sorts ahead of all the known ones, and because OrderBy is
            // stable, equal keys keep their transport order.
            List<CasinoGameSettingsParameter> parameters = settings.parameters
                .Select(param => param.Create(server))
                .OrderBy(item => sortedWallets.IndexOf(item.WalletType))
                .ToList();

            return new CasinoGameSettings(id, settings.image, parameters, settings.name, categoryName, settings.face);
        }

        /// <summary>
        /// Each group looks up its own currency from its wallet type, so two groups may carry
        /// different currencies. Missing autoplay or payout-percent blocks become null properties.
        /// </summary>
        private static CasinoGameSettingsParameter Create(this TCasinoGameSettingsParameterGroup parameterGroup, IServer server)
        {
            BLBaseGUID walletType = TLConverterBase.GetBaseGUID(parameterGroup.walletType);
            string currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(walletType);
            return new CasinoGameSettingsParameter
            {
                Autoplay = parameterGroup.autoplay?.Create(),
                DoubleUp = parameterGroup.doubleUp,
                MinimumReelSpinTime = parameterGroup.minimumReelSpinTime,
                AvailablePayoutPercent = parameterGroup.payoutPercent?.availableValues,
                PayoutPercent = parameterGroup.payoutPercent?.value,
                WalletType = walletType,
                CurrencyCode = currencyCode
            };
        }

        /// <summary>
        /// Spin counts are copied into a new list, and missing limit blocks stay null.
        /// </summary>
        private static CasinoAutoplayParameters Create(this TCasinoAutoplayParameters autoplayParameters)
        {
            return new CasinoAutoplayParameters
            {
                Enabled = autoplayParameters.enabled,
                MaximumSpins = autoplayParameters.maximumSpins?.ToList(),
                SingleWinLimits = autoplayParameters.singleWinLimits?.Create(),
                TotalLossLimits = autoplayParameters.totalLossLimits?.Create(),
            };
        }

        private static CasinoAutoplayLimit Create(this TCasinoAutoplayLimit autoplayLimit)
        {
            // The limit values are copied into a list, and null limits stay null.
            return new CasinoAutoplayLimit(autoplayLimit.enabled, autoplayLimit.limits?.ToList());
        }

        public static TSetCasinoGameSettings ConvertToTransport(this CasinoGameSettings settings)
        {
            return new TSetCasinoGameSettings
            {
                guid = TLConverter.PrepareGuid(settings.Id),
                image = settings.Image,
                parameters = settings.Parameters.Select(parameter => parameter.ConvertToTransport()).ToArray()
            };
        }

        /// <summary>
        /// Unset nullable values are sent as their defaults (false or 0). Autoplay may be null
        /// here, which is allowed because the extension method below checks for null itself.
        /// </summary>
        private static TSetCasinoGameSettingsParameterGroup ConvertToTransport(this CasinoGameSettingsParameter parameter)
        {
            return new TSetCasinoGameSettingsParameterGroup
            {
                autoplayParameters = parameter.Autoplay.ConvertToTransport(),
                doubleUp = parameter.DoubleUp.GetValueOrDefault(),
                payoutPercent = parameter.PayoutPercent.GetValueOrDefault(),
                walletType = TLConverter.PrepareGuid(parameter.WalletType),
                minimumReelSpinTime = parameter.MinimumReelSpinTime.GetValueOrDefault()
            };
        }

        /// <summary>
        /// The guard is needed because the caller above invokes this on a possibly null Autoplay
        /// without using ?.
        /// </summary>
        private static TCasinoAutoplayParameters ConvertToTransport(this CasinoAutoplayParameters autoplayParameters)
        {
            if (autoplayParameters == null)
            {
                return null;
            }

            return new TCasinoAutoplayParameters
            {
                enabled = autoplayParameters.Enabled,
                maximumSpins = autoplayParameters.MaximumSpins?.ToArray(),
                singleWinLimits = autoplayParameters.SingleWinLimits?.ConvertToTransport(),
                totalLossLimits = autoplayParameters.TotalLossLimits?.ConvertToTransport()
            };
        }

        /// <summary>
        /// There is no null check here, so every caller uses ?. before calling this.
        /// </summary>
        private static TCasinoAutoplayLimit ConvertToTransport(this CasinoAutoplayLimit autoplayLimit)
        {
            return new TCasinoAutoplayLimit()
            {
                enabled = autoplayLimit.Enabled,
                limits = autoplayLimit.Limits?.ToArray()
            };
        }
    }
}
