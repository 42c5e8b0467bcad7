/*
 * Lays out a rates-set control next to a list of rate sets, with a splitter between them. It
 * starts with the list and splitter hidden so the rates-set control fills the whole area.
 * ShowCompPointsExchangeRatesSetsControl reveals them again and reports how much width they take.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSettings
{
	internal partial class SingleCPExchangeRateSettingControl : XtraUserControl
	{
		public SingleCPExchangeRateSettingControl(Control cpExchangeRatesControl)
		{
			InitializeComponent();
			// The caller's rates control is placed inside the rates-set control rather than
			// directly on this control.
			cpExchangeRatesSetControl.AddCpExchangeRatesControl(cpExchangeRatesControl);			
			HideCompPointsExchangeRatesSetsControl();
		}

		private void HideCompPointsExchangeRatesSetsControl()
		{
			compPointsExchangeRateSetsControl.Visible = false;
			splitterControl.Visible = false;
			cpExchangeRatesSetControl.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Returns the width the list and splitter occupy. With the designer sizes that is 223 + 5
		/// = 228.
		/// </summary>
		public int ShowCompPointsExchangeRatesSetsControl()
		{
			// The list width is read before it is made visible.
			var width = compPointsExchangeRateSetsControl.Width;
			compPointsExchangeRateSetsControl.Visible = true;
			// Docking the set control to the right again lets the Fill-docked list take the
			// remaining space on the left.
			cpExchangeRatesSetControl.Dock = DockStyle.Right;
			splitterControl.Visible = true;
			return width + splitterControl.Width;
		}

		public CPExchangeRatesSetsControl CompPointsExchangeRateSetsControl
		{
			get { return compPointsExchangeRateSetsControl; }
		}

		public SingleCPExchangeRatesSetControl CpExchangeRatesSetControl
		{
			get { return cpExchangeRatesSetControl; }
		}
	}
}
