namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction
{
    /// <summary>
    /// An account with up to three subcontos; empty parts are not sent.
    /// </summary>
    internal class Account
    {
        public Account(string code, string subconto1, string subconto2, string subconto3)
        {
            Code = code;
            Subconto1 = subconto1;
            Subconto2 = subconto2;
            Subconto3 = subconto3;
        }

        public string Code { get; }

        public string Subconto1 { get; }

        public string Subconto2 { get; }

        public string Subconto3 { get; }
    }
}
