/*
 * Shows one game's jackpot settings: current odds, editable target odds and maximum deviance
 * percent, read-only revenue and win count, and a side column of pending values. The constructor
 * fills everything from a settings object and hides rows that don't apply. SetPendingSettings then
 * fills the pending column and bolds each pending value that differs from the matching editor
 * value. The properties convert between the editors' decimal values and double.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal partial class GoldJackpotGameSettingsControl : DevExpress.XtraEditors.XtraUserControl
	{
		public GoldJackpotGameSettingsControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The settings must have at least one TargetOdds entry. A second entry adds a row named
		/// after its target; without one, that row and its pending counterpart are hidden and the
		/// control shrinks by one row height.
		/// </summary>
		public GoldJackpotGameSettingsControl(BLGoldJackpotGameTypeSettings settings, string currencyCode, bool hasPendingSettings, ValidityData currencyMask, ValidityData percentMask) : this()
		{
			double currentOdds = settings.CurrentOdds;
			// A NaN value means there are no current odds, so the label shows "no data" instead.
			this.currentOddsLabelControl.Text = (double.IsNaN(currentOdds)) ? "no data" : currentOdds.ToString("n1");
			this.TargetOdds = settings.TargetOdds[0].Odds;
			if (settings.TargetOdds.Length > 1)
			{
				this.targetOddsLayoutControlItem.Text = "Target Odds (Bar icon)";
				this.targetOddsAdditionalLayoutControlItem.Text = string.Format("Target Odds ({0} icon)", settings.TargetOdds[1].SpecificTargetName);
				this.TargetOddsAdditional = settings.TargetOdds[1].Odds;
			}
			else
			{
				this.layoutControl.HideItem(this.targetOddsAdditionalLayoutControlItem);
				this.layoutControl.HideItem(this.pendingTargetOddsAdditionalLayoutControlItem);
				this.Height -= this.targetOddsAdditionalLayoutControlItem.Height;
			}
			this.DeviancePercent = settings.MaxDeviancePercent;
			this.revenueAmountLabelControl.Text = settings.TotalRevenue.Value.ToString("n2");
			this.revenueAmountCurrencyLabelControl.Text = currencyCode;
			this.numberOfWinsLabelControl.Text = settings.CountRun.ToString();
			if (!hasPendingSettings)
			{
				this.layoutControl.HideItem(this.pendingSettingsLayoutControlGroup);
			}
			DevExpressControlHelper.SetTextEditMask(this.targetOddsTextEdit, currencyMask);
			DevExpressControlHelper.SetTextEditMask(this.targetOddsAdditionalTextEdit, currencyMask);
			DevExpressControlHelper.SetTextEditMask(this.deviancePercentSpinEdit, percentMask);
		}

		public void SetPendingSettings(BLGoldJackpotGameTypeSettings pendingSettings)
		{
			// Pending values are compared with the editors' current values, so edits made before
			// this call change which labels are bolded.
			this.SetPendingAmount(this.pendingTargetOddsLabelControl, this.TargetOdds, pendingSettings.TargetOdds[0].Odds);
			if (pendingSettings.TargetOdds.Length > 1)
			{
				this.SetPendingAmount(this.pendingTargetOddsAdditionalLabelControl, this.TargetOddsAdditional, pendingSettings.TargetOdds[1].Odds);
			}
			this.SetPendingAmount(this.pendingDeviancePercentLabelControl, this.DeviancePercent, pendingSettings.MaxDeviancePercent);
		}

		private void SetPendingAmount(DevExpress.XtraEditors.LabelControl labelControl, double amount, double pendingAmount)
		{
			labelControl.Text = pendingAmount.ToString("n1");
			CheckPendingAmount(labelControl, amount, pendingAmount);
		}

		private static void CheckPendingAmount(DevExpress.XtraEditors.LabelControl labelControl, object amount, object pendingAmount)
		{
			// Both arguments are boxed doubles, so Equals compares exactly: 2.04 against 2.0 bolds
			// the label, although both show "2.0" with n1 formatting.
			if (!amount.Equals(pendingAmount))
			{
				labelControl.Font = new Font(labelControl.Font, FontStyle.Bold);
			}
		}

		public double TargetOdds
		{
			get
			{
				// The unboxing cast expects EditValue to hold a decimal, which is what the setter
				// stores.
				return (double)(decimal)this.targetOddsTextEdit.EditValue;
			}
			set
			{
				this.targetOddsTextEdit.EditValue = (decimal)value;
			}
		}

		public double TargetOddsAdditional
		{
			get
			{
				return (double)(decimal)this.targetOddsAdditionalTextEdit.EditValue;
			}
			set
			{
				this.targetOddsAdditionalTextEdit.EditValue = (decimal)value;
			}
		}

		public double DeviancePercent
		{
			get
			{
				// The spin edit allows at most 100, in steps of 0.1.
				return (double)this.deviancePercentSpinEdit.Value;
			}
			set
			{
				this.deviancePercentSpinEdit.Value = (decimal)value;
			}
		}
	}
}
