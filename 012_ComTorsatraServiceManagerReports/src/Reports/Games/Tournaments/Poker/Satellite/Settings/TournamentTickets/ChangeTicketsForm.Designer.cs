using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    partial class ChangeTicketsForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.changeButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.moneyTypesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textLabel = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.moneyTypesComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // changeButton
            // 
            this.changeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.changeButton.Location = new System.Drawing.Point(135, 41);
            this.changeButton.Name = "changeButton";
            this.changeButton.Size = new System.Drawing.Size(75, 23);
            this.changeButton.TabIndex = 1;
            this.changeButton.Text = "Exchange";
            this.changeButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(218, 41);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // moneyTypesComboBoxEdit
            // 
            this.moneyTypesComboBoxEdit.Location = new System.Drawing.Point(165, 15);
            this.moneyTypesComboBoxEdit.Name = "moneyTypesComboBoxEdit";
            this.moneyTypesComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.moneyTypesComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.moneyTypesComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.moneyTypesComboBoxEdit.Size = new System.Drawing.Size(128, 20);
            this.moneyTypesComboBoxEdit.TabIndex = 3;
            // 
            // textLabel
            // 
            this.textLabel.Location = new System.Drawing.Point(12, 18);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(152, 13);
            this.textLabel.TabIndex = 4;
            this.textLabel.Text = "Convert Tournament Tickets to ";
            // 
            // ChangeTicketsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(305, 76);
            Controls.Add(this.textLabel);
            Controls.Add(this.moneyTypesComboBoxEdit);
            Controls.Add(this.cancelButton);
            Controls.Add(this.changeButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "ChangeTicketsForm";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Exchange tickets";
            ((ISupportInitialize)(this.moneyTypesComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SimpleButton changeButton;
        private SimpleButton cancelButton;
        private ComboBoxEdit moneyTypesComboBoxEdit;
        private LabelControl textLabel;
    }
}
