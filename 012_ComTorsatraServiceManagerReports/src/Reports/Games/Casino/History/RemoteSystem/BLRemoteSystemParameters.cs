/*
 * Editable parameters of a remote system, used to round-trip it through the edit form. The
 * constructor copies every value from the report. The form and RemoteSystemActionLogic.Save then
 * change the settable ones, and CreateTransport from the base class presumably calls
 * ConverToTransport to build the TRemoteSystem sent to the server. Name, IntegrationType and
 * SupportConvertedBalance have no setters, so they always go back with the values read from the
 * report.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal class BLRemoteSystemParameters:BLBaseLogicTransportable<TRemoteSystem>
    {
        /// <summary>
        /// The report's Guid is passed to the base, tying the transport object to the same remote
        /// system.
        /// </summary>
        public BLRemoteSystemParameters(RemoteSystemReport remoteSystem) : 
            base(remoteSystem.Guid)
        {
            // Wrapped in a TypesSelector so that the chosen type can be turned back into transport
            // form by PrepareSelected.
            IntegrationType = new TypesSelector(remoteSystem.IntegrationType);
            Login = remoteSystem.Login;
            Name = remoteSystem.Name;
            Password = remoteSystem.Password;
            WebserviceUrl = remoteSystem.WebserviceUrl;
            WebsiteUrl = remoteSystem.WebsiteUrl;
            DefaultWallet = remoteSystem.DefaultWallet;
            // The report's list is kept by reference, not copied. Save replaces it with the form's
            // checked keys.
            Wallets = remoteSystem.Wallets;
            AuthenticateReturnsPlayersDefaultWallet = remoteSystem.AuthenticateReturnsPlayersDefaultWallet;
            SupportConvertedBalance = remoteSystem.SupportConvertedBalance;
            CurrencyCodeForConvertBalance = remoteSystem.CurrencyCodeForConvertBalance;
        }

        public TypesSelector IntegrationType { get; }

        public string Login { get; set; }

        public string Name { get; }

        public string Password { get; set; }

        public string WebserviceUrl { get; set; }

        public string WebsiteUrl { get; set; }

        public IReadOnlyList<BLBaseGUID> Wallets { get; set; }

        public BLBaseGUID DefaultWallet { get; set; }

        public bool AuthenticateReturnsPlayersDefaultWallet { get; set; }

        public bool SupportConvertedBalance { get; }

        public CurrencyCode CurrencyCodeForConvertBalance { get; set; }

        /// <summary>
        /// Every property is mapped to its transport field. The two converted-balance values go
        /// into fields specific to one service.
        /// </summary>
        protected override TRemoteSystem ConverToTransport()
        {
            return new TRemoteSystem
            {
                integrationType = IntegrationType.PrepareSelected(),
                login = Login,
                name = Name,
                password = Password,
                webserviceUrl = WebserviceUrl,
                websiteUrl = WebsiteUrl,
                wallets = Wallets.PrepareGuidArray(),
                defaultWallet = DefaultWallet.PrepareGuid(),
                authenticateReturnsPlayersDefaultWallet = AuthenticateReturnsPlayersDefaultWallet,
                supportConvertedBalanceInRsMasterGamingService3 = SupportConvertedBalance,
                currencyForConvertBalanceInRsMasterGamingService3 = CurrencyCodeForConvertBalance.ConvertToTransport()
            };
        }
    }
}
