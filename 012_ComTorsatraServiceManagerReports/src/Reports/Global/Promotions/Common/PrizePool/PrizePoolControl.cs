/*
 * Amount editor for prize pools, showing a text box for the amount to distribute and a combo for
 * its type. It hands both editors to the base amount control through the overridden properties,
 * and the base control does the binding.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool
{
    internal class PrizePoolControl : BaseAmountControl
    {
        private System.ComponentModel.IContainer components;
        private LabelControl rateLabelControl;
        private TextEdit rateTextEdit;
        private ComboBoxEdit walletsComboBoxEdit;

        public PrizePoolControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the overridden editor properties return
            // null until the editors exist.
            InitializeEditors();
        }

        /// <summary>
        /// The base class reads and writes the amount through this property, so it points at the
        /// rate text box.
        /// </summary>
        protected override TextEdit AmountTextEdit
        {
            get { return rateTextEdit; }
        }

        protected override ComboBoxEdit AmountTypeComboBoxEdit
        {
            get { return walletsComboBoxEdit; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            rateLabelControl = new LabelControl();
            rateTextEdit = new TextEdit();
            walletsComboBoxEdit = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)rateTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)walletsComboBoxEdit.Properties).BeginInit();
            SuspendLayout();
            //
            // rateLabelControl
            //
            rateLabelControl.Location = new Point(9, 6);
            rateLabelControl.Name = "rateLabelControl";
            rateLabelControl.Size = new Size(102, 13);
            rateLabelControl.TabIndex = 0;
            rateLabelControl.Text = "Amount to distribute:";
            //
            // rateTextEdit
            //
            rateTextEdit.Location = new Point(117, 3);
            rateTextEdit.Name = "rateTextEdit";
            rateTextEdit.Size = new Size(98, 20);
            rateTextEdit.TabIndex = 1;
            //
            // walletsComboBoxEdit
            //
            walletsComboBoxEdit.Location = new Point(221, 3);
            walletsComboBoxEdit.Name = "walletsComboBoxEdit";
            walletsComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            walletsComboBoxEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            walletsComboBoxEdit.Size = new Size(111, 20);
            walletsComboBoxEdit.TabIndex = 3;
            //
            // PrizePoolControl
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(walletsComboBoxEdit);
            Controls.Add(rateTextEdit);
            Controls.Add(rateLabelControl);
            Name = "PrizePoolControl";
            Padding = new Padding(6, 0, 0, 0);
            Size = new Size(441, 26);
            ((System.ComponentModel.ISupportInitialize)rateTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)walletsComboBoxEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
