/*
 * Filter for the agents expenses report. It holds an agent login, first and last names, the
 * selected faces and a wallet, along with the accounting period from the base class. GetTransport
 * packs all of these into a TAgentExpensesFilter for the server. The class is serializable and
 * paged, and GetOrderProperties sets the order of its fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsExpenses
{
	[Serializable]
	[ClassVersion("1.9")]
	[Paging]
	internal class BLAgentsExpenseFilter : AccountingFilter
	{
		private string agentLogin;

		private string firstName;

		private string lastName;

		private FaceFilter networkNames;

		/// <summary>
		/// The selector is set up for external wallets, and the Currency property over it carries
		/// the MULTIPLE_GENERAL_WALLETS feature key.
		/// </summary>
		[CurrencySelector(WalletAttribute.External, false)]
		private WalletGroupedSingleSelector wallet;

		[FilterCategory]
		[DisplayText("Agent")]
		[EditMaskString(EditMaskKeys.SimpleStringWithOneWildcard)]
		public string AgentLogin
		{
			get
			{
				return agentLogin;
			}
			set
			{
				agentLogin = value;
			}
		}

		[DisplayText("First name")]
		[FilterCategory]
		[EditMaskString(EditMaskKeys.LettersOnlyWithSpaces)]
		public string FirstName
		{
			get
			{
				return firstName;
			}
			set
			{
				firstName = value;
			}
		}

		[FilterCategory]
		[DisplayText("Last name")]
		[EditMaskString(EditMaskKeys.LettersOnlyWithSpaces)]
		public string LastName
		{
			get
			{
				return lastName;
			}
			set
			{
				lastName = value;
			}
		}

		/// <summary>
		/// Selected faces are turned into the transport's faces array by
		/// TLConverter.PrepareNetworkNamesArray.
		/// </summary>
		[DisplayText("Face")]
		[FilterCategory]
		public FaceFilter NetworkNames
		{
			get
			{
				return networkNames;
			}
			set
			{
				networkNames = value;
			}
		}

		[DisplayText("Currency")]
		[Feature(new FeatureKeys[] { FeatureKeys.MULTIPLE_GENERAL_WALLETS })]
		[FilterCategory]
		public WalletGroupedSingleSelector Wallet
		{
			get
			{
				return wallet;
			}
			set
			{
				wallet = value;
			}
		}

		protected BLAgentsExpenseFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Deserialization constructor that hands the stored state to AccountingFilter.
		/// </summary>
		protected BLAgentsExpenseFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLAgentsExpenseFilter()
		{
		}

		/// <summary>
		/// Strings are copied directly, while the period, faces and wallet are converted through
		/// TLConverter. The period comes from the base class's ReportPeriodWithTime.
		/// </summary>
		public override object GetTransport()
		{
			TAgentExpensesFilter tAgentExpensesFilter = new TAgentExpensesFilter
			{
				agentLogin = AgentLogin,
				firstName = FirstName,
				lastName = LastName,
				reportPeriod = TLConverter.PrepareDateRange(base.ReportPeriodWithTime, false),
				faces = TLConverter.PrepareNetworkNamesArray(NetworkNames),
				wallet = TLConverter.PrepareSelected(Wallet)
			};
			// InitFilter runs after the report-specific fields are set, so the base class's setup
			// is applied to the same transport object before it is returned.
			InitFilter(tAgentExpensesFilter);
			return tAgentExpensesFilter;
		}

		public override string[] GetOrderProperties()
		{
			// Wallet comes first and the report period second, ahead of the login, name and face
			// fields.
			return new string[6] { "Wallet", "ReportPeriodWithTime", "AgentLogin", "FirstName", "LastName", "NetworkNames" };
		}
	}
}
