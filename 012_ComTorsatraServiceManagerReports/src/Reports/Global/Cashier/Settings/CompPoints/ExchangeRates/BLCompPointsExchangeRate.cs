/*
 * Report row listing, for one face and wallet, which comp points exchange types are allowed and
 * for which player levels. The transport constructor resolves the wallet, its currency code and
 * the face, then maps each allowed-type entry to an AllowedCompPointsExchangeType that carries the
 * type's dictionary text instead of its id. AllowedCompPointsExchangeType is an immutable holder
 * used as the element shown in AllowedExchanges.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    public class AllowedCompPointsExchangeType
    {
        public AllowedCompPointsExchangeType(bool allPlayerLevel, string cpExchangeTypeString, IReadOnlyList<string> levels)
        {
            AllPlayerLevel = allPlayerLevel;
            CpExchangeTypeString = cpExchangeTypeString;
            Levels = levels;
        }

        public bool AllPlayerLevel { get; }
        public string CpExchangeTypeString { get; }
        public IReadOnlyList<string> Levels { get; }
    }

    #region BLCompPointsExchangeRate class

    [ClassVersion("1.75")]
    internal class BLCompPointsExchangeRate : BLReportBase
    {
        #region Constructor(s)

        protected BLCompPointsExchangeRate() { }

        #region Transport

        protected BLCompPointsExchangeRate(TCompPointsExchangeRate transport, IServer server)
            : base(transport, server)
        {
            Wallet = TLConverterBase.GetBaseGUID(transport.walletType);
            // Depends on Wallet, so Wallet has to be set first.
            CurrencyCode = SessionData.GetWalletCurrencyCode(Wallet);
            Face = transport.face;
            AllowedExchanges = GetAllowedExchanges(transport.allowedExchangeTypes);
        }

        private IReadOnlyList<AllowedCompPointsExchangeType> GetAllowedExchanges(TAllowedCompPointsExchangeType[] tAllowedCompPointsExchangeTypes)
        {
            var cpExchangeTypes = ServerDictionaries.GetDictionary("DYID_COMP_POINTS_EXCHANGE_TYPE");

            // Keyed by type id, so the result is ordered by id rather than by transport order, and
            // Add throws ArgumentException if two entries share an id.
            var allowedExchanges = new SortedDictionary<BLBaseGUID, AllowedCompPointsExchangeType>();

            foreach (var tAllowedCompPointsExchangeType in tAllowedCompPointsExchangeTypes)
            {
                var id = TLConverterBase.GetBaseGUID(tAllowedCompPointsExchangeType.cpExchangeType);
                // The dictionary text found for the id is stored, not the id itself.
                var allowedExchange = GetAllowedExchange(cpExchangeTypes[id], tAllowedCompPointsExchangeType);
                allowedExchanges.Add(id, allowedExchange);
            }

            return allowedExchanges.Values.ToList();
        }

        private AllowedCompPointsExchangeType GetAllowedExchange(string exchangeType, TAllowedCompPointsExchangeType allowedCompPointsExchangeType)
            => new AllowedCompPointsExchangeType(allowedCompPointsExchangeType.allPlayerLevel, exchangeType, allowedCompPointsExchangeType.levels?.Select(levelName => levelName.name).ToList());

        #endregion

        #endregion

        #region Public properties
        [CommonCategory, DisplayText("Currency"), Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode { get; }
        [CommonCategory, DisplayText("Face")]
        public string Face { get; }
        [CommonCategory, DisplayText("Allowed exchanges")]
        public IReadOnlyList<AllowedCompPointsExchangeType> AllowedExchanges { get; }

        public BLBaseGUID Wallet { get; }
        #endregion

        #region Public BLCompPointsExchangeRate Members

        public override string GetCaption()
        {
            return "Exchange Rates";
        }

        #endregion
        /// <summary>
        /// Wallet is left out of the displayed columns.
        /// </summary>
        public override string[] GetOrderProperties() => new[] { "Face", "CurrencyCode", "AllowedExchanges" };
    }
    #endregion
}
