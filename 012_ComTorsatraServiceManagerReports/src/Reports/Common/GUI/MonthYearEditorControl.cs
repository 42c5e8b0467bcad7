/*
 * Edits a month-and-year value for reports. The month comes from a combo box filled with
 * caller-supplied items and the year from an integer spin editor. A check box marks the date as
 * empty, which disables both editors and makes Value null.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

// ReSharper disable LocalizableElement
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI
{
	internal partial class MonthYearEditorControl : XtraUserControl
	{
		private ComboDictionaryItems<BLBaseGUID> monthsItems;

		public MonthYearEditorControl()
		{
			InitializeComponent();
			DevExpressControlHelper.IncludeBarManager(this);
		}

		public bool EmptyDate
		{
			get => emptyCheckEdit.Checked;
			set
			{
				// Setting Checked to the value it already has raises no CheckedChanged event, so
				// UpdateEditors is called directly to keep the panel's enabled state in step.
				emptyCheckEdit.Checked = value;
				UpdateEditors();
			}
		}

		public int Year
		{
			get => Convert.ToInt32(yearSpinEdit.EditValue);
			set => yearSpinEdit.EditValue = value;
		}

		public object Month => monthComboBoxEdit.EditValue;

		/// <summary>
		/// Joins the month's string form and the year with a space. For example, a month value
		/// whose text is March and the year 2021 give "March 2021".
		/// </summary>
		public string Value => EmptyDate ? null : $"{Month} {Year}";

		public ComboDictionaryItems<BLBaseGUID> MonthsItems
		{
			get
			{
				ComboHelper.SelectComboDictionaryItem(monthsItems, monthComboBoxEdit);
				return monthsItems;
			}
			set
			{
				monthsItems = value;
				ComboHelper.AddComboDictionaryItems(monthsItems, monthComboBoxEdit);
			}
		}

		public void SetMinYear(int year)
		{
			yearSpinEdit.Properties.MinValue = year;
		}

		public void SetMaxYear(int year)
		{
			yearSpinEdit.Properties.MaxValue = year;
		}

		private void UpdateEditors()
		{
			editorsPanelControl.Enabled = !emptyCheckEdit.Checked;
		}

		private void emptyCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			UpdateEditors();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}
	}
}
