/*
 * Amount row of a flat amount bonus: a text editor for the sum and a combo box for its type,
 * exposed to BaseAmountControl through the overriding properties.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    /// <summary>
    /// The fixed bonus amount and the wallet pocket it is paid to.
    /// </summary>
    internal class FlatAmountControl : BaseAmountControl
    {
        private LabelControl amountLabelControl;
        private TextEdit amountTextEdit;
        private LabelControl inLabelControl;
        private ComboBoxEdit amountTypeComboBoxEdit;

        public FlatAmountControl()
        {
            InitializeComponent();
            // Comes after InitializeComponent, because the overriding properties return these
            // fields, which are null until created.
            InitializeEditors();
        }

        protected override TextEdit AmountTextEdit => amountTextEdit;

        protected override ComboBoxEdit AmountTypeComboBoxEdit => amountTypeComboBoxEdit;

        private void InitializeComponent()
        {
            amountLabelControl = new LabelControl();
            amountTextEdit = new TextEdit();
            inLabelControl = new LabelControl();
            amountTypeComboBoxEdit = new ComboBoxEdit();
            SuspendLayout();
            amountLabelControl.Location = new Point(9, 6);
            amountLabelControl.Name = "amountLabelControl";
            amountLabelControl.Text = "Amount:";
            amountTextEdit.Location = new Point(88, 3);
            amountTextEdit.Name = "amountTextEdit";
            amountTextEdit.Size = new Size(98, 20);
            amountTextEdit.TabIndex = 1;
            inLabelControl.Location = new Point(192, 6);
            inLabelControl.Name = "inLabelControl";
            inLabelControl.Text = "in";
            amountTypeComboBoxEdit.Location = new Point(206, 3);
            amountTypeComboBoxEdit.Name = "amountTypeComboBoxEdit";
            amountTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            amountTypeComboBoxEdit.Size = new Size(160, 20);
            amountTypeComboBoxEdit.TabIndex = 3;
            Controls.Add(amountTypeComboBoxEdit);
            Controls.Add(inLabelControl);
            Controls.Add(amountTextEdit);
            Controls.Add(amountLabelControl);
            Name = "FlatAmountControl";
            Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            Size = new Size(416, 26);
            ResumeLayout(false);
        }
    }
}
