/*
 * Include variant of the player-groups form. Groups that already hold every selected player are
 * locked as Checked. Groups that hold some of them show Indeterminate. The user may check further
 * groups, and the form never lets a box reach Unchecked.
 */
using System.Windows.Forms;
using  DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class IncludeToPlayerGroupsForm : BaseIncludeExcludePlayerGroupsForm
	{
		public IncludeToPlayerGroupsForm(IncludeExcludePlayerGroupsBean bean) : base(bean)
		{
		}

		protected override void InitForm()
		{
			includeExcludeLabelControl.Text = @"Include to";
			includeExludePermanentlyCheckEdit.Text = @"Include permanently";
			caption = Resources.INCLUDE_TO_PLAYER_GROUPS;
		}

		protected override void InitCheckedListBoxItemItem(CheckedListBoxItem item, BLBaseGUID groupId)
		{
			// A group with no usage entry is left in the control's default state and stays
			// enabled.
			if (bean.PlayerGroupUsages.ContainsKey(groupId))
			{
				int currentPlayersCount = bean.PlayerGroupUsages[groupId];
				// For example, with 3 players and usage 3 there is nothing to add, so the item is
				// locked as Checked. With usage 1 it shows Indeterminate.
				if (bean.Players.Count == currentPlayersCount)
				{
					item.Enabled = false;
					item.CheckState = CheckState.Checked;
				}
				else
				{
					item.CheckState = CheckState.Indeterminate;
				}
			}
		}

		protected override bool CheckGroupId(BLBaseGUID groupId, CheckState checkState)
		{
			// Only Checked items count. An Indeterminate item, whether partial or cleared back
			// from Checked, is never sent.
			if (checkState == CheckState.Checked)
			{
				if (bean.PlayerGroupUsages.ContainsKey(groupId))
				{
					int usage = bean.PlayerGroupUsages[groupId];
					// With 3 players, usage 2 gives true because one player still needs adding,
					// and usage 3 gives false.
					return bean.Players.Count != usage;
				}

				return true;
			}

			return false;
		}

		protected override void OnItemChecking(DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
		{
			// Any change that would leave a box Unchecked becomes Indeterminate instead.
			// CheckGroupId treats that state as not chosen.
			switch (e.NewValue)
			{
				case CheckState.Unchecked:
					e.NewValue = CheckState.Indeterminate;
					break;
			}
		}
	}
}
