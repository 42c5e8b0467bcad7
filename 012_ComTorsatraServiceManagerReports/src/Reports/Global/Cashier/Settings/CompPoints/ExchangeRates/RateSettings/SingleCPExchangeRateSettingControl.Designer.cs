using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSettings
{
	partial class SingleCPExchangeRateSettingControl
	{
		private System.ComponentModel.IContainer components = null;
		private CPExchangeRatesSetsControl compPointsExchangeRateSetsControl;
		private SingleCPExchangeRatesSetControl cpExchangeRatesSetControl;
		private DevExpress.XtraEditors.SplitterControl splitterControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.splitterControl = new DevExpress.XtraEditors.SplitterControl();
			this.compPointsExchangeRateSetsControl = new CPExchangeRatesSetsControl();
			this.cpExchangeRatesSetControl = new SingleCPExchangeRatesSetControl();
			this.SuspendLayout();
			// 
			// splitterControl
			// 
			this.splitterControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitterControl.Location = new System.Drawing.Point(223, 0);
			this.splitterControl.Name = "splitterControl";
			this.splitterControl.Size = new System.Drawing.Size(5, 256);
			this.splitterControl.TabIndex = 1;
			this.splitterControl.TabStop = false;
			// 
			// compPointsExchangeRateSetsControl
			// 
			this.compPointsExchangeRateSetsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.compPointsExchangeRateSetsControl.Location = new System.Drawing.Point(0, 0);
			this.compPointsExchangeRateSetsControl.Name = "compPointsExchangeRateSetsControl";
			this.compPointsExchangeRateSetsControl.Size = new System.Drawing.Size(223, 256);
			this.compPointsExchangeRateSetsControl.TabIndex = 0;
			// 
			// cpExchangeRatesSetControl
			// 
			this.cpExchangeRatesSetControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.cpExchangeRatesSetControl.Location = new System.Drawing.Point(228, 0);
			this.cpExchangeRatesSetControl.Name = "cpExchangeRatesSetControl";
			this.cpExchangeRatesSetControl.Size = new System.Drawing.Size(349, 256);
			this.cpExchangeRatesSetControl.TabIndex = 0;
			// 
			// SingleCPExchangeRateSettingControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(compPointsExchangeRateSetsControl);
			this.Controls.Add(splitterControl);
			this.Controls.Add(cpExchangeRatesSetControl);
			this.Name = "SingleCPExchangeRateSettingControl";
			this.Size = new System.Drawing.Size(577, 256);
			this.ResumeLayout(false);

		}

		#endregion Component Designer generated code
	}
}
