/*
 * Base for the actions that enable or disable several selected poker table groups or boost pools.
 * The enable flag and the boost flag choose the target state and which rows the action applies to.
 * Each selected row is read as a PokerBoostPoolsReport. After the user confirms, the ids of all
 * selected rows are sent in one status-change call, and any logic errors in the reply are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
	internal abstract class BaseEnableDisablePokerAction : MultiSelectionReportAction
	{
		private readonly bool enable;
		private readonly bool boostPokerAction;


		protected BaseEnableDisablePokerAction(bool enable, bool boostPokerAction)
		{
			this.enable = enable;
			this.boostPokerAction = boostPokerAction;
		}


		/// <summary>
		/// The action is hidden if any row's BoostPoker flag differs from this action's. It is in
		/// error if any row already has the target state. For example, with enable true and two
		/// boost pools selected, one of them active, the result is Error.
		/// </summary>
		protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
		{
			var requiredState = true;

			foreach (PokerBoostPoolsReport boostPoolReport in selectedObjects)
			{
				if (boostPoolReport.BoostPoker != this.boostPokerAction)
				{
					// Returning here means a mismatched row makes the action hidden even if an
					// earlier row already made it an error.
					return ActionState.Hidden;
				}

				if (this.enable == boostPoolReport.Active)
				{
					requiredState = false;
				}
			}

			if (!requiredState)
			{
				return ActionState.Error;
			}

			return ActionState.Normal;
		}
		
		
		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// A true result means the user did not answer Yes, so nothing is sent.
			if (this.ShowMessageDialog(selectedObjects))
			{
				return;
			}

			var ids = new List<BLBaseGUID>(selectedObjects.Count);
			foreach (PokerBoostPoolsReport group in selectedObjects)
			{
				ids.Add(group.Guid);
			}

			// The type given for the reply depends only on the boost flag.
			var reportType = this.boostPokerAction ? typeof(PokerBoostPoolsReport) : typeof(PokerTableReport);
			var args = new BLSetPokerTableGroupStatusArgs(this.enable, this.boostPokerAction, ids);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_POKER_TABLE_GROUP_STATUS, server, new object[] { args.CreateTransport() },
				reportType, this.OnSetStatusCompleted);
		}


		private void OnSetStatusCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.LogicErrors.Any())
			{
				GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
			}
		}

		/// <summary>
		/// Returns true when the action should be cancelled. With more than one row, the prompt is
		/// formatted with the count, such as 3 pools. With one row, or none, the single-item text
		/// is used.
		/// </summary>
		private bool ShowMessageDialog(IList<BLBase> selectedObjects)
		{
			var groupsCount = selectedObjects.Count;

			string question;
			if (groupsCount > 1)
			{
				if (this.boostPokerAction)
				{
					question = this.enable
						? string.Format(Resources.Q_ENABLE_POOLS, groupsCount)
						: string.Format(Resources.Q_DISABLE_POOLS, groupsCount);
				}
				else
				{
					question = this.enable
						? string.Format(Resources.QUESTION_ENABLE_TABLE_GROUPS, groupsCount)
						: string.Format(Resources.QUESTION_DISABLE_TABLE_GROUPS, groupsCount);
				}
			}
			else // single selection
			{
				if (this.boostPokerAction)
				{
					question = this.enable 
						? Resources.Q_ENABLE_POOL
						: Resources.Q_DISABLE_POOL;
				}
				else
				{
					question = this.enable 
						? Resources.QUESTION_ENABLE_TABLE_GROUP
						: Resources.QUESTION_DISABLE_TABLE_GROUP;
				}
			}

			return MessageHelper.ShowQuestionMessage(question) != System.Windows.Forms.DialogResult.Yes;
		}
	}
}
