/*
 * Wraps one agent wallet record for a cashier summary report and defines two row actions on it.
 * BLAgentWallet's constructor copies the wallet from its transport object into read-only fields
 * once. It then fills in the currency code from the per-server session cache and packs the
 * preferred and visible flags into a WalletStatus. The display properties expose these values, and
 * GetOrderProperties fixes their column order. The two SingleSelectionAction classes cast the
 * selected row to BLAgentWallet and pass it, with the controller's current report context, to the
 * shared user-wallet logic classes.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Summary {

    [ClassVersion("1.1")]
    internal class BLAgentWallet : BLReportBase {

        private readonly BLBaseGUID agentGuid;
        private readonly string agentLogin;
        private readonly Money balance;
        private readonly string currencyCode;
        private readonly BLBaseGUID walletType;
        private readonly WalletStatus walletStatus;

        /// <summary>
        /// All fields are readonly, so a wallet row never changes after it is built; a change to
        /// preferred or visible state only shows up in a newly built row.
        /// </summary>
        protected BLAgentWallet(TAgentWallet transport, IServer server)
            : base(transport, server) {
            this.agentGuid = TLConverterBase.GetBaseGUID(transport.agentGuid);
            this.agentLogin = transport.agentLogin;
            this.balance = TLConverter.GetMoney(transport.balance, false);
            BLBaseGUID walletTypeGuid = TLConverterBase.GetBaseGUID(transport.walletType);
            // The currency code is not in the transport object, so it is looked up by wallet type
            // in the session cache for this server.
            this.currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(walletTypeGuid);
            this.walletType = TLConverterBase.GetBaseGUID(transport.walletType);
            // Status, Preferred and Visible are all read back from this one WalletStatus, built
            // from the transport's two flags.
            this.walletStatus = new WalletStatus(transport.preferred, transport.visible);
        }

        /// <summary>
        /// Leaves every field at its default (null references, default status struct or null
        /// object), so the properties return those defaults.
        /// </summary>
        protected BLAgentWallet() {
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin {
            get {
                return this.agentLogin;
            }
        }

        [CommonCategory]
        [DisplayText("Balance")]
        public Money Balance {
            get {
                return this.balance;
            }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status {
            get {
                return this.walletStatus.Status;
            }
        }

        [CommonCategory]
        [DisplayText("Wallet")]
        public string CurrencyCode {
            get {
                return this.currencyCode;
            }
        }

        public BLBaseGUID AgentGuid {
            get {
                return this.agentGuid;
            }
        }
        public BLBaseGUID WalletType {
            get {
                return this.walletType;
            }
        }
        public Boolean Preferred {
            get {
                return this.walletStatus.Preferred;
            }
        }

        public Boolean Visible {
            get {
                return this.walletStatus.Visible;
            }
        }

        public override string GetCaption() {
            return "Summary";
        }

        /// <summary>
        /// These strings must match the property names exactly, so renaming AgentLogin,
        /// CurrencyCode, Status or Balance without changing this array breaks the column order.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new string[] { "AgentLogin", "CurrencyCode", "Status", "Balance" };
        }
    }

    internal class MakeAgentWalletPreferredAction : SingleSelectionAction {

        public override string GetCaption() {
            return "Make preferred";
        }

        protected override string Permission {
            get {
                return ("Make wallet preferred (Agent Explorer)");
            }
        }
        /// <summary>
        /// Enabled only for a wallet that is not already preferred; the cast assumes the selection
        /// is a BLAgentWallet.
        /// </summary>
        protected override Boolean CheckState(BLBase selectedObject) {
            var item = (BLAgentWallet)selectedObject;
            return !item.Preferred;
        }

        protected override void Execute(BLBase selectedObject, IController controller) {
            new MakeUserWalletPreferredActionLogic((BLAgentWallet)selectedObject, controller.CurrentReportContext).Call();
        }

    }

    internal class SetAgentWalletVisibilityAction : SingleSelectionAction {

        public override string GetCaption() {
            return "Show/Hide";
        }

        protected override string Permission {
            get {
                return ("Show/hide agent's wallet (Agent Explorer)");
            }
        }
        /// <summary>
        /// Uses the same test as the preferred action, so a preferred wallet can be neither made
        /// preferred nor shown or hidden.
        /// </summary>
        protected override Boolean CheckState(BLBase selectedObject) {
            var item = (BLAgentWallet)selectedObject;
            return !item.Preferred;
        }

        protected override void Execute(BLBase selectedObject, IController controller) {
            new SetUserWalletVisibilityActionLogic((BLAgentWallet)selectedObject, controller.CurrentReportContext).Call();
        }

    }
}
