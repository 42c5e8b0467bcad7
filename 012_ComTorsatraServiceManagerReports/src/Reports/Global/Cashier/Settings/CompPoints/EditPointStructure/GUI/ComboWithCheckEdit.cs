/*
 * Edits a nullable decimal with a checkbox and a combo. The checkbox says whether a value exists
 * and the combo holds it. The combo starts disabled, and the checkbox change handler enables it
 * only while the box is checked. SetComboValues fills the choices and sets the starting value.
 */
using System;
using DevExpress.Utils;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    internal partial class ComboWithCheckEdit : DevExpress.XtraEditors.XtraUserControl, IReadOnlyControl
    {
        bool isReadOnly;

        public ComboWithCheckEdit() : base()
        {
            InitializeComponent();

            // Starts disabled to match the unchecked checkbox.
            this.comboBox.Enabled = false;
            // "N2" shows two decimal places in both the edit box and the popup, so 5 displays as
            // 5.00.
            this.comboBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.comboBox.Properties.DisplayFormat.FormatString = "N2";
            this.comboBox.Properties.PopupDisplayFormat.FormatType = FormatType.Numeric;
            this.comboBox.Properties.PopupDisplayFormat.FormatString = "N2";
        }

        [System.ComponentModel.Browsable(false)]
        public decimal? Value
        {
            get
            {
                if (!this.checkBox.Checked)
                    return null;

                // This is an unboxing cast, so EditValue must hold a boxed decimal, as the setter
                // and SetComboValues store it.
                return (decimal)this.comboBox.EditValue; 
            }
            set
            {
                if (!value.HasValue)
                {
                    this.checkBox.Checked = false;
                    // Resetting to zero means a later re-check shows 0.00, not the value held
                    // before clearing.
                    this.comboBox.EditValue = (decimal)0.00;
                }
                else
                {
                    this.checkBox.Checked = true;
                    this.comboBox.EditValue = value.Value;
                }
            }
        }

        public void SetComboValues(Decimal[] comboValues, Decimal defaultValue)
        {
            // Items are appended, not replaced, so a second call leaves duplicate choices.
            for(int i = 0; i < comboValues.Length; i++)
                this.comboBox.Properties.Items.Add(comboValues[i]);

            this.comboBox.EditValue = defaultValue;
        }

        private void OnCheckValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit cEdit = (DevExpress.XtraEditors.CheckEdit)sender;
            this.comboBox.Enabled = cEdit.Checked;
        }

        public bool ReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                isReadOnly = value;
                UpdateReadOnly();
            }
        }

        /// <summary>
        /// This changes only ReadOnly on the editors' Properties. Enabled is separate, so an
        /// unchecked box keeps the combo disabled either way.
        /// </summary>
        private void UpdateReadOnly()
        {
            comboBox.Properties.ReadOnly = isReadOnly;
            checkBox.Properties.ReadOnly = isReadOnly;
        }
    }
}
