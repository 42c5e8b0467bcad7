/*
 * An editable account row of the transactions filter, with one backing field per part. Each setter
 * goes through the base SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View
{
    /// <summary>
    /// One editable account row of the transactions filter.
    /// </summary>
    internal class AccountViewModel : BaseViewModel
    {
        private string code;
        private string subconto1;
        private string subconto2;
        private string subconto3;

        public string Code
        {
            get => code;
            set => SetPropertyValue(ref code, value);
        }

        public string Subconto1
        {
            get => subconto1;
            set => SetPropertyValue(ref subconto1, value);
        }

        public string Subconto2
        {
            get => subconto2;
            set => SetPropertyValue(ref subconto2, value);
        }

        public string Subconto3
        {
            get => subconto3;
            set => SetPropertyValue(ref subconto3, value);
        }

        /// <summary>
        /// This takes a snapshot: the returned Account has getter-only properties, so later edits
        /// to the row do not change it. Empty parts are kept here and only become null during the
        /// transport conversion.
        /// </summary>
        public Account GetAccount() => new Account(Code, Subconto1, Subconto2, Subconto3);
    }
}
