/*
 * Runs a percents editor against a ChangePercentsBean. The constructor hands the bean two
 * callbacks, the bean reports loading and saving through them, and the form moves each report onto
 * its UI thread with Invoke. Save starts disabled, turns on after a successful load and turns off
 * again while a save runs. A failed save turns it back on. Before anything is sent, each row that
 * has limits is checked, and the first row outside its limits stops the save with a warning that
 * names the row and its range.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    /// <summary>
    /// Edits the revenue percents of an affiliate, or the affiliate defaults: one row per program
    /// parameter, of which only the percent is editable and must stay within the row's limits.
    /// For the defaults, a check box chooses whether they are saved as defaults only or applied to
    /// the existing affiliates.
    /// </summary>
    internal class PercentsForm : BaseForm
    {
        private readonly ChangePercentsBean bean;

        private GridControl gridControl;
        private GridView gridView;
        private CheckEdit byDefaultCheckEdit;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;

        public PercentsForm(ChangePercentsBean bean)
        {
            this.bean = bean;
            InitializeComponent();
            // The callbacks are assigned here in the constructor. Both reach the controls through
            // Invoke, which needs the form's window handle to exist.
            bean.OnLoad = OnLoad;
            bean.OnSave = OnSave;
            byDefaultCheckEdit.Visible = bean.SelectedPercentsType == ChangePercentsBean.PercentsType.DefaultAffiliate;
            byDefaultCheckEdit.Checked = bean.ByDefault;
            // Stays off until OnLoad reports a successful load.
            saveSimpleButton.Enabled = false;
        }

        private void OnLoad(bool isLoaded)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    gridControl.DataSource = bean.Percents;
                }
                // A failed load leaves the grid unbound and Save disabled.
                saveSimpleButton.Enabled = isLoaded;
            }));
        }

        /// <summary>
        /// A failed save enables Save again; a successful one closes the form.
        /// </summary>
        private void OnSave(bool isSaved)
        {
            Invoke(new MethodInvoker(() =>
            {
                if (isSaved)
                {
                    Close();
                }
                else
                {
                    saveSimpleButton.Enabled = true;
                }
            }));
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // Limits are inclusive and only the first offending row is reported. For example, with
            // From 10 and To 30, a percent of 30 passes and 31 stops the save. Rows whose Limits
            // is null are never checked.
            var outOfLimits = bean.Percents.FirstOrDefault(parameter =>
                parameter.Limits != null && (parameter.Percent < parameter.Limits.From || parameter.Percent > parameter.Limits.To));
            if (outOfLimits != null)
            {
                MessageBox.Show(this, $"The percent of '{outOfLimits.Parameter}' must be from {outOfLimits.Limits.From} to {outOfLimits.Limits.To}.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The check box value reaches the bean only on a save that passed the limits check.
            bean.ByDefault = byDefaultCheckEdit.Checked;
            // Turned off before the bean is asked to save, so Save cannot be pressed again until
            // OnSave answers.
            saveSimpleButton.Enabled = false;
            bean.Save?.Invoke();
        }

        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            byDefaultCheckEdit = new CheckEdit();
            saveSimpleButton = new SimpleButton();
            cancelSimpleButton = new SimpleButton();
            var programGridColumn = new GridColumn { FieldName = nameof(IAffiliatePercentParameter.ProgramName), Caption = "Program", Visible = true };
            var parameterGridColumn = new GridColumn { FieldName = nameof(IAffiliatePercentParameter.Parameter), Caption = "Parameter", Visible = true };
            var percentGridColumn = new GridColumn { FieldName = nameof(IAffiliatePercentParameter.Percent), Caption = "Percent", Visible = true };
            var dateGridColumn = new GridColumn { FieldName = nameof(IAffiliatePercentParameter.PercentDate), Caption = "Date", Visible = true };
            SuspendLayout();
            gridView.Columns.AddRange(new[] { programGridColumn, parameterGridColumn, percentGridColumn, dateGridColumn });
            programGridColumn.OptionsColumn.AllowEdit = false;
            parameterGridColumn.OptionsColumn.AllowEdit = false;
            dateGridColumn.OptionsColumn.AllowEdit = false;
            gridView.GridControl = gridControl;
            gridControl.MainView = gridView;
            gridControl.Location = new Point(12, 12);
            gridControl.Size = new Size(460, 220);
            byDefaultCheckEdit.Location = new Point(12, 242);
            byDefaultCheckEdit.Size = new Size(300, 19);
            byDefaultCheckEdit.Text = "Save as default percents only";
            saveSimpleButton.Location = new Point(316, 271);
            saveSimpleButton.Size = new Size(75, 23);
            saveSimpleButton.Text = "Save";
            saveSimpleButton.Click += saveSimpleButton_Click;
            cancelSimpleButton.DialogResult = DialogResult.Cancel;
            cancelSimpleButton.Location = new Point(397, 271);
            cancelSimpleButton.Size = new Size(75, 23);
            cancelSimpleButton.Text = "Cancel";
            CancelButton = cancelSimpleButton;
            ClientSize = new Size(484, 306);
            Controls.AddRange(new Control[] { gridControl, byDefaultCheckEdit, saveSimpleButton, cancelSimpleButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ResumeLayout(false);
        }
    }
}
