/*
 * Asks the user to confirm enabling or disabling a jackpot and, on OK, sends the status change to
 * the server asynchronously. Cancel returns before any call is made. If the reply's first logic
 * error is CANNOT_DISABLE_JACKPOT, its usage counts are turned into a message listing what still
 * uses the jackpot. A success or any other error code shows nothing here.
 */
using System;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal class JackpotStatusActionLogic
	{
		private readonly bool enabled;
		/// <summary>
		/// The type id treated as a contest jackpot; it is used only to choose the disable
		/// question.
		/// </summary>
		private readonly BLBaseGUID contestJackpot;
		private readonly BLJackpotInfo jackpot;

		public JackpotStatusActionLogic(BLJackpotInfo jackpot, bool enabled, BLBaseGUID contestJackpot)
		{
			this.jackpot = jackpot;
			this.enabled = enabled;
			this.contestJackpot = contestJackpot;
		}

		public void Call()
		{
			string text;

			if (enabled)
			{
				text = Resources.QUESTION_ENABLE_JACKPOT;
			}
			else
			{
				// Contest jackpots get their own disable question; the jackpot name is inserted
				// into whichever text is chosen.
				text = Equals(contestJackpot, jackpot.JackpotType.Selected)
					? Resources.QUESTION_DISABLE_CONTEST_JACKPOT
					: Resources.QUESTION_DISABLE_JACKPOT;
			}

			if (MessageHelper.ShowQuestionMessageOkCancel(string.Format(text, jackpot.Name)) ==
			    System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}

			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_JACKPOT_STATUS, jackpot.Server, new object[] {jackpot.Guid, enabled},
				jackpot.GetType(), SetJackpotStatusCompleted);
		}

		private static string GetErrorMessage(BLLogicError logicError)
		{
			// Reads the usage counts the server attaches to the error; the message lists only
			// nonzero table groups and tables.
			long activeTableGroups = logicError.GetParameter<long>("activeTableGroups");
			long openedTables = logicError.GetParameter<long>("openedTables");
			long activeGameSessions = logicError.GetParameter<long>("activeGameSessions");
			long openedTournamentSettings = logicError.GetParameter<long>("openedTournamentSettings");
			long disabledTournamentSettings = logicError.GetParameter<long>("disabledTournamentSettings");

			bool isTableGroupUse = activeTableGroups > 0;
			bool isTableUsed = openedTables > 0;
			bool activeSettings = openedTournamentSettings > 0 || disabledTournamentSettings > 0;

			StringBuilder message = new StringBuilder("Jackpot cannot be disabled, because it is used in");
			message.AppendLine();

			if (isTableGroupUse)
			{
				message.Append($"- {activeTableGroups} active table groups");
				message.AppendLine();
			}

			if (isTableUsed)
			{
				message.Append($"- {openedTables} opened tables");
				message.AppendLine();
			}

			// Tournament settings counts replace the game session line, and both settings lines
			// appear even if one of them is zero.
			if (activeSettings)
			{
				message.AppendLine($"- {openedTournamentSettings} opened settings");
				message.AppendLine($"- {disabledTournamentSettings} settings with uncompleted tournaments");
			}
			else
			{
				message.Append($"- {activeGameSessions} active game sessions");
			}

			// With no table groups, tables or settings, the message ends after the game session
			// line, with no closing request.
			if (!isTableGroupUse && !isTableUsed && !activeSettings)
			{
				return message.ToString();
			}

			message.AppendLine();
			message.AppendLine();
			message.Append("Please close these ");

			// Precedence is groups with tables, then groups alone, then settings, then tables. For
			// example, 0 groups, 2 tables, no settings and 3 sessions gives lines for 2 opened
			// tables and 3 active game sessions, followed by "Please close these tables first."
			if (isTableGroupUse && isTableUsed)
			{
				message.Append("table groups and tables");
			}
			else if (isTableGroupUse)
			{
				message.Append("table groups");
			}
			else if (activeSettings)
			{
				message.Append("settings");
			}
			else
			{
				message.Append("tables");
			}

			message.Append(" first.");

			return message.ToString();
		}

		private void SetJackpotStatusCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (!eventArgs.LogicErrors.Any())
			{
				return;
			}

			// Only the first logic error is inspected.
			BLLogicError logicError = eventArgs.LogicErrors.First();

			if (logicError.Code == "CANNOT_DISABLE_JACKPOT")
			{
				MessageHelper.ShowErrorMessage(GetErrorMessage(logicError));
			}
		}
	}
}
