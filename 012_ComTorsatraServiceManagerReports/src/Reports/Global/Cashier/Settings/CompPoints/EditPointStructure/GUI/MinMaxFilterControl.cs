/*
 * Pairs two checkbox-plus-combo editors as minimum and maximum bounds inside a titled group.
 * MinValue and MaxValue pass straight through to each editor's Value, where null means the bound's
 * box is unchecked. Nothing here compares the two bounds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    internal partial class MinMaxFilterControl : BaseInvokeControl, IReadOnlyControl
    {
        bool isReadOnly;

        public MinMaxFilterControl()
        {
            InitializeComponent();
        }

        public void SetGroupText(string value)
        {
            // Marshalled through Invoke so callers on other threads can retitle the group.
            // SetMinMaxValues is not marshalled and runs on the caller's thread.
            this.Invoke(new MethodInvoker(() =>
            {
                minMaxGroup.Text = value;
            }));
        }

        public void SetMinMaxValues(Decimal[] comboValues, Decimal defaultValue = 0)
        {
            // Both editors get the same choices and default, with a default of 0 when the caller
            // omits it. Each call appends to the existing choices.
            this.minValueEdit.SetComboValues(comboValues, defaultValue);
            this.maxValueEdit.SetComboValues(comboValues, defaultValue);
        }

        [Browsable(false)]
        public decimal? MinValue
        {
            get
            {
                return this.minValueEdit.Value;
            }
            set
            {
                this.minValueEdit.Value = value;
            }
        }

        [Browsable(false)]
        public decimal? MaxValue
        {
            get
            {
                return this.maxValueEdit.Value;
            }
            set
            {
                this.maxValueEdit.Value = value;
            }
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
        /// Forwards the single flag to both editors, which lock their checkbox and combo.
        /// </summary>
        private void UpdateReadOnly()
        {
            this.minValueEdit.ReadOnly = isReadOnly;
            this.maxValueEdit.ReadOnly = isReadOnly;
        }
    }
}
