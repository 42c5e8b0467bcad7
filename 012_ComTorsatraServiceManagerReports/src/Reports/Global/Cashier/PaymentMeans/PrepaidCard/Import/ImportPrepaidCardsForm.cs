/*
 * Drives a dialog for importing prepaid cards from a CSV file. The user picks a file with the
 * browse button. Import reads the file and checks it with CSVHelper to get the separator. It then
 * hands the separator and the text to the bean and calls the bean's Import delegate. The bean
 * reports back through the two UpdateGUI callbacks wired in the public constructor: either a list
 * of line-numbered errors or a count of imported cards. Read and access failures, and a CSV format
 * error, are handled locally before Import is ever called.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
    class ImportPrepaidCardsForm : BaseForm
    {
        /// <summary>
        /// Assigned only by the public constructor. It receives Separator and Content, supplies the
        /// Import delegate and holds this form's two result callbacks.
        /// </summary>
        private readonly ImportPrepaidCardsBean bean;
        private readonly ErrorsControl errorsControl;

        /// <summary>
        /// Captured right after InitializeComponent, so it is the designer size. ResetSizeToInitial
        /// uses it to shrink the form back after the error list has grown it.
        /// </summary>
        private Size initialSize;
        private readonly string validationText;
        private readonly string completedText;
        /// <summary>
        /// Stays null until the first failed import. It keeps every formatted error, including
        /// those past MAX_ERRORS_COUNT, for the "See all..." memo window.
        /// </summary>
        private List<Tuple<string, string>> allErrorsPairs;

        /// <summary>
        /// Cap on errors shown inline; any further errors are reachable only through the hyperlink.
        /// </summary>
        private const int MAX_ERRORS_COUNT = 10;

        private IContainer components;
        private DevExpress.XtraEditors.ButtonEdit fileButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraEditors.PanelControl infoPanelControl;
        private DevExpress.XtraEditors.LabelControl textLabel;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton importButton;
        private OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.HyperLinkEdit allErrorsHyperLinkEdit;

        #region Construct and Init

        private ImportPrepaidCardsForm()
        {
            this.InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            this.openFileDialog.Filter = Resources.CSV_DIALOG_FILTER;
            // Import stays disabled until a file has been chosen in fileButtonEdit_ButtonClick.
            this.EnableImport = false;
            //init
            this.errorsControl = new ErrorsControl();
            this.infoPanelControl.Controls.Add(this.errorsControl);
            this.errorsControl.Visible = false;
            this.errorsControl.Dock = DockStyle.Fill;
            this.initialSize = new Size(this.Width, this.Height);
            this.textLabel.Text = Resources.PLEASE_UPLOAD_LIST_IN_THE_FORM_BELOW;
            this.completedText = Resources.PREPAID_CARDS_IMPORTED_SUCCESSFULLY;
            this.validationText = Resources.INCORRECT_DATA_FOUND + ":";
            ShowAllErrorsHyperLink(false);
        }

        public ImportPrepaidCardsForm(ImportPrepaidCardsBean bean)
            : this()
        {
            this.bean = bean;
            // The bean may call these from outside the UI thread, which is why both callbacks
            // marshal through Invoke.
            this.bean.UpdateGUIAfterFailedImport = this.UpdateGUIAfterFailedImport;
            this.bean.UpdateGUIAfterSuccefulImport = this.UpdateGUIAfterSuccefulImport;
        }

        #endregion

        #region Supporting Methods

        private void ResetSizeToInitial()
        {
            // The minimum is reset as well as the height; otherwise a minimum raised while errors
            // were shown would keep the form from shrinking back. The current width is kept.
            this.MinimumSize = new Size(this.initialSize.Width, this.initialSize.Height);
            this.Size = new Size(this.Width, this.initialSize.Height);
        }

        private void Clear()
        {
            this.errorsControl.Clear();
            this.textLabel.Text = string.Empty;
        }

        #region GUI

        private void UpdateGUIAfterFailedImport(ICollection<Tuple<int, string>> pairs)
        {
            this.allErrorsPairs = new List<Tuple<string, string>>(pairs.Count);
            foreach (var pair in pairs)
            {
                this.allErrorsPairs.Add(new Tuple<string, string>(String.Format(" - Line {0}: ", pair.Item1), pair.Item2));
            }
            this.Invoke(
              new MethodInvoker(
                () =>
                  {
                      // With 15 errors, the first 10 are added to the control and the hyperlink is
                      // shown. With exactly 10, all are shown and the hyperlink is hidden.
                      if (pairs.Count > MAX_ERRORS_COUNT)
                      {
                          this.errorsControl.AddErrors(this.allErrorsPairs.GetRange(0, MAX_ERRORS_COUNT));
                          this.ShowAllErrorsHyperLink(true);
                      }
                      else
                      {
                          this.errorsControl.AddErrors(this.allErrorsPairs);
                          this.ShowAllErrorsHyperLink(false);
                      }

                      this.errorsControl.Visible = true;
                      this.ResetSizeToInitial();
                      this.textLabel.ForeColor = Color.Red;
                      this.textLabel.Font = new Font(this.textLabel.Font, System.Drawing.FontStyle.Bold);
                      this.textLabel.Text = this.validationText;
                      // Runs after the errors are added and the label is set, so the form height
                      // can follow the filled error control.
                      this.errorsControl.AllignVerticalSize(this);
                      // Re-enables Import so the user can try again after a failure, just as the
                      // success path does.
                      this.EnableImport = true;
                  }));
        }

        /// <summary>
        /// The count replaces the format placeholder in the completion resource text. The error
        /// control is hidden and the form goes back to its initial height.
        /// </summary>
        private void UpdateGUIAfterSuccefulImport(int count)
        {
            
            this.Invoke(
              new MethodInvoker(
                () =>
                  {
                      this.Clear();
                      this.HideControls();
                      this.textLabel.ForeColor = Color.Black;
                      this.textLabel.Font = new Font(this.textLabel.Font, System.Drawing.FontStyle.Regular);
                      this.textLabel.Text = string.Format(this.completedText, count);
                      this.EnableImport = true;
                  }));
        }

        /// <summary>
        /// Used when the file could not be read at all; no error list is shown and Import becomes
        /// available again.
        /// </summary>
        private void UpdateGUIAfterError()
        {
            this.HideControls();
            this.EnableImport = true;
        }

        private void HideControls()
        {
            this.errorsControl.Visible = false;
            this.ResetSizeToInitial();
        }

        private void ShowAllErrorsHyperLink(bool visible)
        {
            this.allErrorsHyperLinkEdit.Visible = visible;
        }

        /// <summary>
        /// Write-only switch for the Import button's enabled state; the form never reads it back.
        /// </summary>
        private bool EnableImport
        {
            set
            {
                this.importButton.Enabled = value;                
            }
        }

        #endregion GUI

        #endregion

        #region Handlers

        private void ImportPrepaidCardsForm_Load(object sender, EventArgs e)
        {
            // Locks the minimum to the size at first display, which ResetSizeToInitial later
            // restores from initialSize.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            // Clears the text and errors left over from a previous attempt before the new file is
            // read.
            this.Clear();
            string fileName = this.fileButtonEdit.Text;            
            try
            {
                string content = File.ReadAllText(fileName);
                // VerifyContent runs before Content is assigned. If it throws CSVException, the
                // bean keeps its previous Content and Import is not called.
                this.bean.Separator = CSVHelper.VerifyContent(content).separator;
                this.bean.Content = content;
            }
            catch (IOException ex)
            {
                this.UpdateGUIAfterError();
                MessageHelper.ShowErrorMessage(ex.Message);
                return;
            }
            catch (UnauthorizedAccessException ex)
            {
                this.UpdateGUIAfterError();
                MessageHelper.ShowErrorMessage(ex.Message);
                return;
            }
            catch (CSVException ex)
            {
                // A format error is shown through the same path as bean-reported errors, as a
                // one-item list carrying the line number from the exception.
                var pairs = new List<Tuple<int, string>>();
                pairs.Add(new Tuple<int, string>(ex.Line, ex.Message));                
                this.UpdateGUIAfterFailedImport(pairs); 
                return;
            }

            // Disabled while the import runs; the bean's success or failure callback turns it back
            // on.
            this.EnableImport = false;
            if (this.bean.Import != null)
            {
                this.bean.Import();
            }
        }

        private void fileButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only a confirmed choice replaces the path and enables Import; cancelling keeps the
            // previous path.
            if (this.openFileDialog.ShowDialog() !=DialogResult.Cancel)
            {
                this.fileButtonEdit.Text = this.openFileDialog.FileName;
                this.EnableImport = true;
            }
        }

        private void allErrorsHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var memoForm = new MemoForm(true, Resources.INCORRECT_DATA_FOUND);
            string text = string.Empty;
            // Lists every stored error, not just the first MAX_ERRORS_COUNT, one per line in the
            // non-modal memo form.
            foreach (var pair in this.allErrorsPairs)
            {
                text += pair.Item1 + pair.Item2 + Environment.NewLine;
            }
            memoForm.MemoText = text;
            memoForm.Show();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the Load, button and hyperlink handlers this form relies
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.infoPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.textLabel = new DevExpress.XtraEditors.LabelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog = new OpenFileDialog();
            this.allErrorsHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            ((ISupportInitialize)(this.fileButtonEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            ((ISupportInitialize)(this.infoPanelControl)).BeginInit();
            ((ISupportInitialize)(this.allErrorsHyperLinkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fileButtonEdit
            // 
            this.fileButtonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fileButtonEdit.Location = new Point(10, 21);
            this.fileButtonEdit.Name = "fileButtonEdit";
            this.fileButtonEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.fileButtonEdit.Properties.ReadOnly = true;
            this.fileButtonEdit.Size = new Size(504, 20);
            this.fileButtonEdit.TabIndex = 1;
            this.fileButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.fileButtonEdit_ButtonClick);
            // 
            // labelControl
            // 
            this.labelControl.Location = new Point(17, 5);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new Size(74, 13);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "Upload csv-file:";
            // 
            // panelControl
            // 
            this.panelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelControl.BorderStyle = BorderStyles.NoBorder;
            this.panelControl.Controls.Add(this.infoPanelControl);
            this.panelControl.Controls.Add(this.textLabel);
            this.panelControl.Location = new Point(10, 54);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new Size(504, 25);
            this.panelControl.TabIndex = 2;
            // 
            // infoPanelControl
            // 
            this.infoPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.infoPanelControl.BorderStyle = BorderStyles.NoBorder;
            this.infoPanelControl.Location = new Point(0, 22);
            this.infoPanelControl.Name = "infoPanelControl";
            this.infoPanelControl.Size = new Size(504, 2);
            this.infoPanelControl.TabIndex = 1;
            // 
            // textLabel
            // 
            this.textLabel.Location = new Point(3, 3);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new Size(18, 13);
            this.textLabel.TabIndex = 0;
            this.textLabel.Text = "info";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(439, 92);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // importButton
            // 
            this.importButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.importButton.Location = new Point(358, 92);
            this.importButton.Name = "importButton";
            this.importButton.Size = new Size(75, 23);
            this.importButton.TabIndex = 4;
            this.importButton.Text = "Import";
            this.importButton.Click += new EventHandler(this.importButton_Click);
            // 
            // allErrorsHyperLinkEdit
            // 
            this.allErrorsHyperLinkEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.allErrorsHyperLinkEdit.EditValue = "See all...";
            this.allErrorsHyperLinkEdit.Location = new Point(10, 79);
            this.allErrorsHyperLinkEdit.Name = "allErrorsHyperLinkEdit";
            this.allErrorsHyperLinkEdit.Properties.Appearance.BackColor = Color.Transparent;
            this.allErrorsHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.allErrorsHyperLinkEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.allErrorsHyperLinkEdit.Size = new Size(53, 18);
            this.allErrorsHyperLinkEdit.TabIndex = 3;
            this.allErrorsHyperLinkEdit.OpenLink += new OpenLinkEventHandler(this.allErrorsHyperLinkEdit_OpenLink);
            // 
            // ImportPrepaidCardsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 129);
            this.Controls.Add(this.allErrorsHyperLinkEdit);
            this.Controls.Add(this.fileButtonEdit);
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.importButton);
            this.MaximizeBox = false;
            this.Name = "ImportPrepaidCardsForm";
            this.ShowIcon = false;
            this.Text = "ImportPrepaidCardsForm";
            this.Load += new EventHandler(this.ImportPrepaidCardsForm_Load);
            ((ISupportInitialize)(this.fileButtonEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            ((ISupportInitialize)(this.infoPanelControl)).EndInit();
            ((ISupportInitialize)(this.allErrorsHyperLinkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
