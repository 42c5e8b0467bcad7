/*
 * Editable affiliate record mapped from and to the TWebmaster transport. The constructor copies
 * the account, names, status and wallet GUID. The setters let an editor change everything except
 * the wallet, and ConverToTransport builds the outgoing transport from the current field values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class BLWebmaster : BLBaseEditable<TWebmaster>
    {
		private string account;
		private string fullName;
		private string alias;
		private BLBaseGUID status;
		private readonly BLBaseGUID affiliateWallet;

		public BLWebmaster(IServer server) : base(server)
		{
		}

		public BLWebmaster(TWebmaster master, IServer server) : base(master, server)
		{
			account = master.account;
			fullName = master.fullName;
			alias = master.alias;
			status = TLConverterBase.GetBaseGUID(master.status);
			affiliateWallet = TLConverterBase.GetBaseGUID(master.affiliateWallet);
        }

        public string Account
        {
			get => account;
            set => account = value;
        }

		public string FullName
		{
			get => fullName;
			set => fullName = value;
		}

		public string Alias
		{
			get => alias;
			set => alias = value;
		}

        /// <summary>
        /// A second accessor over the same account field, so setting IdentifyName or Account
        /// changes both.
        /// </summary>
        public string IdentifyName
        {
            get => account;
            set => account = value;
        }

        public BLBaseGUID Status
		{
			get => status;
            set => status = value;
        }

		public BLBaseGUID AffiliateWallet => affiliateWallet;

		/// <summary>
		/// The affiliate wallet is not written back; only the account, names and status go out.
		/// </summary>
		protected override TWebmaster ConverToTransport() => new TWebmaster
		{
			account = account,
			fullName = fullName,
			alias = alias,
			status = TLConverter.PrepareGuid(status)
		};

        /// <summary>
        /// Example: account "alpha" gives the caption "Affiliate alpha".
        /// </summary>
        public override string GetCaption() => "Affiliate " + Account;
  	}
}
