/*
 * Tab page holding one exchange rate setting control that fills it. The title is formatted from a
 * currency and an exchange type, and the header switches to bold when highlighted.
 */
using DevExpress.XtraTab;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSettings
{
	internal class SingleCPExchangeRateSettingsTabPage : XtraTabPage
	{
		private readonly SingleCPExchangeRateSettingControl compPointsExchangeRateSettingsControl;
			
		public SingleCPExchangeRateSettingsTabPage(SingleCPExchangeRateSettingControl compPointsExchangeRateSettingsControl)
		{
			this.compPointsExchangeRateSettingsControl = compPointsExchangeRateSettingsControl;
			Controls.Add(compPointsExchangeRateSettingsControl);
			compPointsExchangeRateSettingsControl.Dock = DockStyle.Fill;			
		}

		public void SetText(string currency, string exchangeType)
		{
			// For example, "USD" and "Cash" produce the title "USD Cash".
			Text = string.Format("{0} {1}", currency, exchangeType);
		}

		public SingleCPExchangeRateSettingControl CompPointsExchangeRateSettingsControl
		{
			get { return compPointsExchangeRateSettingsControl; }
		}

		public void Highlight(bool highlighted)
		{
			// FontStyleDelta is applied on top of the header's base font: Bold when highlighted,
			// Regular otherwise.
			Appearance.Header.FontStyleDelta = highlighted ? FontStyle.Bold : FontStyle.Regular;
		}
	}
}
