/*
 * Builds the lock-settings editor for offline prizes from an offline-prize control plus single CP
 * and rake lock controls, with no game-bonus release controls.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using System.ComponentModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize
{
	internal class OfflinePrizeBonusSettingControl : PromoBonusLockSettingsControl
	{
		private IContainer components;

		/// <summary>
		/// The two game-bonus controls are passed as typed nulls, which picks the right base
		/// constructor overload.
		/// </summary>
		public OfflinePrizeBonusSettingControl()
			: base(new OfflinePrizeControl(), new SingleCompPointsControl("CP to unlock bonus"), new SingleRakeControl("rake to unlock bonus"), (GameBonusReleaseCompPointsControl)null, (GameBonusReleaseRakeControl)null)
		{		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
