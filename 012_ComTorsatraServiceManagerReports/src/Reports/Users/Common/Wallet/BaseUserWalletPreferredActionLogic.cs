/*
 * Defines the confirm-then-call actions that make a player or agent wallet preferred or toggle its
 * visibility, plus a small status label type. The base class takes either wallet kind and keeps
 * the user id, wallet type, server and a player flag, so each subclass only picks the player or
 * agent method id. Each Call asks the user first, then starts an async server call with
 * MethodCallCompleted as its callback, which reloads the report. WalletStatus turns the preferred
 * and visible flags into one display string.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet
{
	/// <summary>
	/// Each protected constructor first chains to the private one, which stores the report context,
	/// server and player flag, and then fills in the user id and wallet type from its own wallet
	/// kind.
	/// </summary>
	abstract class BaseUserWalletPreferredActionLogic
	{
		/// <summary>
		/// Set to true only by the player-wallet constructor. Subclasses use it to choose between
		/// the player and agent method ids.
		/// </summary>
		protected readonly bool isPlayer;
		protected readonly BLBaseGUID userId;
		protected readonly BLBaseGUID walletType;
		protected readonly IServer server;
		/// <summary>
		/// Kept private, so subclasses reach it only through MethodCallCompleted.
		/// </summary>
		private readonly ReportsBase.IReportContext reportContext;

		protected BaseUserWalletPreferredActionLogic(BLPlayerWallet playerWallet, ReportsBase.IReportContext reportContext)
			: this(reportContext, playerWallet.Server, true)
		{
			userId= playerWallet.PlayerGuid;
			walletType = playerWallet.WalletType;
		}

		protected BaseUserWalletPreferredActionLogic(BLAgentWallet agentWallet, ReportsBase.IReportContext reportContext)
			: this(reportContext, agentWallet.Server, false)
		{
			userId= agentWallet.AgentGuid;
			walletType= agentWallet.WalletType;
		}

		private BaseUserWalletPreferredActionLogic(ReportsBase.IReportContext reportContext, IServer server, bool isPlayer)
		{
			this.reportContext = reportContext;
			this.server = server;
			this.isPlayer = isPlayer;
		}

		/// <summary>
		/// Passed as the completion callback to every AsyncCall here. The report reloads only when
		/// IsLoaded is true; otherwise nothing is refreshed and the report keeps its old data.
		/// </summary>
		protected void MethodCallCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
				reportContext.ReloadReport();
		}
	}

	class MakeUserWalletPreferredActionLogic : BaseUserWalletPreferredActionLogic
	{
		public MakeUserWalletPreferredActionLogic(BLPlayerWallet playerWallet, ReportsBase.IReportContext reportContext)
			: base(playerWallet, reportContext)
		{
		}

		public MakeUserWalletPreferredActionLogic(BLAgentWallet agentWallet, ReportsBase.IReportContext reportContext)
			: base(agentWallet, reportContext)
		{
		}

		public void Call()
		{
			// Only an explicit No cancels; any other dialog result goes on to the call.
			if (MessageHelper.ShowQuestionMessage(Properties.Resources.QUESTION_MAKE_PREFERRED) == DialogResult.No)
				return;

			// The server gets the arguments in this order: user id, then wallet type.
			SimplifiedServiceCall.AsyncCall(isPlayer ? MethodIdCM.MAKE_PLAYER_WALLET_PREFERRED : MethodIdCM.MAKE_AGENT_WALLET_PREFERRED,
				server, new object[] { userId, walletType }, MethodCallCompleted);
		}
	}

	class SetUserWalletVisibilityActionLogic : BaseUserWalletPreferredActionLogic
	{
		/// <summary>
		/// A snapshot of the wallet's visibility taken at construction. It decides both the
		/// question text and the value sent.
		/// </summary>
		private readonly bool visible;

		public SetUserWalletVisibilityActionLogic(BLPlayerWallet playerWallet, ReportsBase.IReportContext reportContext)
			: base(playerWallet, reportContext)
		{
			visible = playerWallet.Visible;
		}

		public SetUserWalletVisibilityActionLogic(BLAgentWallet agentWallet, ReportsBase.IReportContext reportContext)
			: base(agentWallet, reportContext)
		{
			visible = agentWallet.Visible;
		}

		public void Call()
		{
			// The question follows the current state: a visible wallet is offered hiding, and a
			// hidden one is offered showing.
			if (MessageHelper.ShowQuestionMessage(visible ? Properties.Resources.QUESTION_HIDE_WALLET : Properties.Resources.QUESTION_SHOW_WALLET) == DialogResult.No)
				return;

			// Sends the negated snapshot, so a wallet that was visible is set to hidden and the
			// reverse.
			SimplifiedServiceCall.AsyncCall(isPlayer ? MethodIdCM.SET_PLAYER_WALLET_VISIBILITY : MethodIdCM.SET_AGENT_WALLET_VISIBILITY,
				server, new object[] { userId, walletType, !visible }, MethodCallCompleted);
		}
	}

	class WalletStatus
	{
		private readonly bool preferred;
		private readonly bool visible;

		private readonly string status;

		/// <summary>
		/// Preferred takes precedence over visibility. For example (true, false) gives "Preferred",
		/// (false, true) gives "Visible" and (false, false) gives "Invisible".
		/// </summary>
		public WalletStatus(bool preferred, bool visible)
		{
			this.preferred = preferred;
			this.visible = visible;

			if (preferred)
				status = "Preferred";
			else
				status = visible ? "Visible" : "Invisible";
		}

		public string Status
		{
			get { return status; }
		}

		public bool Preferred
		{
			get { return preferred; }
		}

		public bool Visible
		{
			get { return visible; }
		}
	}
}
