/*
 * Exclude variant of the player-groups form. It shows each group's current state for the selected
 * players and lets the user clear groups only. Cleared groups are the ones reported for exclusion.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
	internal class ExcludeFromPlayerGroupsForm : BaseIncludeExcludePlayerGroupsForm
	{
		public ExcludeFromPlayerGroupsForm(IncludeExcludePlayerGroupsBean bean) : base(bean)
		{
		}

		protected override void InitForm()
		{
			includeExcludeLabelControl.Text = @"Exclude from";
			includeExludePermanentlyCheckEdit.Text = @"Exclude permanently";
			caption = Resources.EXCLUDE_FROM_PLAYERGROUPS;
		}

		/// <summary>
		/// A group holding all selected players starts Checked, for example usage 3 with 3 players.
		/// A group holding some of them starts Indeterminate, for example usage 2 with 3 players. A
		/// group holding none is disabled, since there is nothing to exclude from it.
		/// </summary>
		protected override void InitCheckedListBoxItemItem(CheckedListBoxItem item, BLBaseGUID groupId)
		{
			if (bean.PlayerGroupUsages.ContainsKey(groupId))
			{
				int usage = bean.PlayerGroupUsages[groupId];
				item.CheckState = bean.Players.Count == usage ? CheckState.Checked : CheckState.Indeterminate;
			}
			else
			{
				item.Enabled = false;
			}
		}

		protected override bool CheckGroupId(BLBaseGUID groupId, CheckState checkState)
		{
			// A group is chosen only if at least one selected player belongs to it and the user
			// has cleared its box.
			return bean.PlayerGroupUsages.ContainsKey(groupId) && checkState == CheckState.Unchecked;
		}

		protected override void OnItemChecking(DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
		{
			// Clicking moves Unchecked to Indeterminate, which puts back the mixed state of a
			// partly used group. It moves Indeterminate to Unchecked. For a Checked item, the
			// value the control proposes is left unchanged.
			switch (e.OldValue)
			{
				case CheckState.Unchecked:
					e.NewValue = CheckState.Indeterminate;
					break;
				case CheckState.Indeterminate:
					e.NewValue = CheckState.Unchecked;
					break;							
			}
		}
	}
}
