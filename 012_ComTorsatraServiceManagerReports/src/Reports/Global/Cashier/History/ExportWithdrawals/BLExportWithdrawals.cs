/*
 * Represents one row of the export withdrawals report, built from a TExportWithdrawal transport
 * record. The protected constructor copies or converts each transport value once into readonly
 * fields, and read-only properties expose them with display labels. InternalId is the only
 * auto-property, with a private setter. GetOrderProperties lists all nine displayed properties in
 * column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals
{
    [ClassVersion("1.1")]
    internal class BLExportWithdrawals : BLReportBase
    {
        private readonly UserExplorerLink userLogin;
        private readonly string paymentMeansNumber;
        private readonly Money withdrawAmount;
        private readonly string custRefNumber;
        private readonly string beneficiaryName;
        private readonly string bankIFSCCode;
        private readonly string panCardNumber;
        private readonly DateTime startDate;

        /// <summary>
        /// Parameterless constructor sets nothing, so every field keeps its default value.
        /// </summary>
        protected BLExportWithdrawals()
        {
        }

        /// <summary>
        /// The transport record also goes to the base constructor. The fields below are readonly
        /// and can only be assigned here.
        /// </summary>
        protected BLExportWithdrawals(TExportWithdrawal withdrawal, IServer server)
            : base(withdrawal, server)
        {
            this.bankIFSCCode = withdrawal.bankIfscCode;

            this.beneficiaryName = withdrawal.beneficiaryName;

            // The user is resolved against the server and wrapped in an explorer link for the User
            // column.
            var user = TLConverter.GetUser(withdrawal.user, server);
            this.userLogin = new UserExplorerLink(user);
            
            this.paymentMeansNumber = withdrawal.paymentMeansNumber;

            // The Amount column shows the transport's charged amount converted to Money, although
            // the field is named withdrawAmount.
            this.withdrawAmount = TLConverter.GetMoney(withdrawal.chargedAmount);

            this.custRefNumber = withdrawal.custRefNumber;

            this.panCardNumber = withdrawal.panCardNumber;
            
            // The start date is displayed under the label Creation date.
            this.startDate = TLConverterBase.GetDateTime(withdrawal.startDate);
            this.InternalId = TLConverterBase.GetBaseGUID(withdrawal.internalId);
        }

        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get { return this.startDate; }
        }

        [CommonCategory]
        [DisplayText("Internal ID")]
        public BLBaseGUID InternalId { get; private set; }

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin
        {
            get { return this.userLogin; }
        }

        [CommonCategory]
        [DisplayText("Cust ref number")]
        public string CustRefNumber
        {
            get { return this.custRefNumber; }
        }

        [CommonCategory]
        [DisplayText("Beneficiary name")]
        public string BeneficiaryName
        {
            get { return this.beneficiaryName; }
        }

        [CommonCategory]
        [DisplayText("Payment means")]
        public string PaymentMeansNumber
        {
            get
            {
                return this.paymentMeansNumber;
            }
        }

        [CommonCategory]
        [DisplayText("Amount")]
        public Money Amount
        {
            get
            {
                return this.withdrawAmount;
            }
        }

        [CommonCategory]
        [DisplayText("Bank IFSC code")]
        public string BankIFSCCode
        {
            get
            {
                return this.bankIFSCCode;
            }
        }

        [CommonCategory]
        [DisplayText("Pan card number")]
        public string PanCardNumber
        {
            get
            {
                return this.panCardNumber;
            }
        }

        public override string GetCaption()
        {
            return "Export withdrawals";
        }

        /// <summary>
        /// Columns are matched by name string, and each name matches a property declared above. A
        /// renamed property must be renamed here too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]{"StartDate",
                        "InternalId",
                        "UserLogin", 
                        "CustRefNumber",
                        "BeneficiaryName", 
                        "PaymentMeansNumber", 
                        "Amount",
                        "BankIFSCCode",
                        "PanCardNumber"
                        };
        }
    }
}
