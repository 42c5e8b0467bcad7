/*
 * Drives a dialog that loads a CSV file, checks it locally and then hands validation and import to
 * a presenter. Choosing a file or pressing reload runs UploadFile: it reads the file, runs
 * CSVHelper.VerifyContent, and on success disables the file box and calls presenter.Upload. The
 * public Update/On/AddErrors methods wrap their work in Invoke, so they can be called from a
 * non-UI thread to report results; each swaps which of three docked info controls is visible.
 * Content and Separator expose the last read file. SetPresenter must be called before any file is
 * chosen.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.XtraEditors.Controls;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
    internal partial class UploadCSVFileForm : BaseForm
    {
        #region Private fields

        /// <summary>
        /// Raw text of the last file read; set before verification, so it keeps the new text even
        /// when verification then throws CSVException.
        /// </summary>
        private string content;
        private string separator;
        /// <summary>
        /// Verified text from CSVHelper.VerifyContent; shown by the View link, and a non-empty
        /// value makes a face change trigger a re-upload.
        /// </summary>
        private string verifiredContent;

        private readonly ErrorsControl errorsControl;
        private readonly ResultsControl dataControl;
        private readonly CommentControl commentControl;

        /// <summary>
        /// Captured in the Load handler, so it is (0,0) until the form loads; every
        /// ResetSizeToInitial call depends on it.
        /// </summary>
        private Size initialSize;

        private string uploadText;
        private string validationText;
        private string completedText;

        private const string SERVER_ERROR_VALIDATING = "Server error occured while validationg file";
        private const string SERVER_ERROR_IMPORTING = "Server error occured while importing file";

        /// <summary>
        /// These constants are also the Tag values given to the file box buttons in
        /// InitializeComponent; button clicks and GetButtonByTag match on them.
        /// </summary>
        private const string reloadButtonTag = "reloadButton";
        private const string addButtonTag = "addButton";

        private BaseUploadCsvFilePresenter presenter;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Passing null hides the face row, and AddFaces then has no combo to fill.
        /// </summary>
        protected UploadCSVFileForm() : this(null) { }

        protected UploadCSVFileForm(GroupedComboBoxControl facePopupContainerEdit)
        {
            InitializeComponent();
            
            DevExpressControlHelper.IncludeBarManager(this);

            // Import stays disabled until a file has passed validation.
            openFileDialog.Filter = Resources.CSV_DIALOG_FILTER;
            EnableImport = false;
            errorsControl = new ErrorsControl();
            dataControl = new ResultsControl();
            commentControl = new CommentControl();

            // The three info controls are stacked in one panel and docked Fill; the Show* methods
            // keep exactly one of them visible.
            infoPanelControl.Controls.Add(errorsControl);
            infoPanelControl.Controls.Add(dataControl);
            infoPanelControl.Controls.Add(commentControl);

            errorsControl.Visible = false;
            dataControl.Visible = false;
            commentControl.Visible = false;

            errorsControl.Dock = DockStyle.Fill;
            dataControl.Dock = DockStyle.Fill;
            commentControl.Dock = DockStyle.Fill;

            UploadText = Resources.PLEASE_UPLOAD_LIST_IN_THE_FORM_BELOW;

            ShowInfoLabelControl(false);

            helpHyperLinkEdit.Visible = false;

            // With a combo, it is placed beside faceLabel, and any later change of its value
            // re-runs validation.
            if (facePopupContainerEdit != null)
            {
                FacesGroupedComboBoxControl = facePopupContainerEdit;
                FacesGroupedComboBoxControl.Location = new System.Drawing.Point(44, 3);
                FacesGroupedComboBoxControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                FacesGroupedComboBoxControl.Name = "facePopupContainerEdit";
                FacesGroupedComboBoxControl.Size = new System.Drawing.Size(222, 20);
                FacesGroupedComboBoxControl.TabIndex = 1;
                FacesGroupedComboBoxControl.EditValueChanged += facePopupContainerEdit_EditValueChanged;
                facePanel.Controls.Add(infoLabelControl);
                facePanel.Controls.Add(FacesGroupedComboBoxControl);
                facePanel.Controls.Add(faceLabel);
                facePanel.Dock = DockStyle.Fill;
            }
            else
            {
                // Runs before Load, so the shrunk height becomes the size that initialSize later
                // records.
                HideFacesControls();
            }
        }

        #endregion

        #region Public methods

        public void SetPresenter(BaseUploadCsvFilePresenter presenter)
        {
            this.presenter = presenter;
        }

        private void ResetSizeToInitial()
        {
            MinimumSize = new Size(initialSize.Width, initialSize.Height);
            Size = new Size(initialSize.Width, initialSize.Height);
        }

        public string Content { get { return content; } }

        public string Separator { get { return separator; } }

        public string Comment { get { return commentControl.Comment; } }

        public bool SendUserNotification { get { return commentControl.SendUserNotification; } }

        #endregion

        #region Protected methods

        protected string UploadText { set { uploadText = value; } }

        protected string CompletedText { set { completedText = value; } }

        protected string ValidationText { get { return validationText; } set { validationText = value; } }

        protected string ImportButtonText { set { importButton.Text = value; } }

        private void SetTextLabel(string text)
        {
            SetTextLabel(text, Color.Empty);
        }

        /// <summary>
        /// Passing true shows the View link; every other SetTextLabel overload hides it.
        /// </summary>
        protected void SetTextLabel(string text, bool successfulValidation)
        {
            SetTextLabel(text, Color.Empty, successfulValidation);
        }

        private void SetTextLabel(string text, Color color, bool successfulValidation = false)
        {
            textLabel.Text = text;
            // Color.Empty falls back to the label's default colour.
            textLabel.ForeColor = color;
            viewHyperLinkEdit.Visible = successfulValidation;
        }

        private void SetTextError(string text)
        {
            SetTextLabel(text, Color.Red);
        }

        private void Clear()
        {
            errorsControl.Clear();
            dataControl.Clear();
            commentControl.Clear();

            SetTextLabel(string.Empty);
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Each pair holds a line number and a message, as built from a CSVException in UploadFile.
        /// The failed-validation state disables Import and re-enables the file box.
        /// </summary>
        public void AddErrors(ICollection<Tuple<int, string>> pairs)
        {
            Invoke(new MethodInvoker(delegate
            {
                errorsControl.AddErrors(pairs);
                ShowErrorsControl();
                UpdateAfterFailedValidation();
            }));
        }

        private void HideControls()
        {
            errorsControl.Visible = false;
            dataControl.Visible = false;
            commentControl.Visible = false;
        }

        /// <summary>
        /// Top is dropped from panelControl's anchor while the form loses the face row's height,
        /// then restored. This keeps the form's shrink from resizing the panel.
        /// </summary>
        public void HideFacesControls()
        {
            facePanel.Visible = false;
            panelControl.Anchor = ~AnchorStyles.Top;
            Height -= facePanel.Height;
            panelControl.Anchor |= AnchorStyles.Top;
        }

        public virtual void UpdateAfterSuccessfulImport()
        {
            Invoke(new MethodInvoker(delegate
            {
                Clear();
                HideControls();

                // Shrinks the form back after the info control had grown it.
                ResetSizeToInitial();

                SetTextLabel(completedText);
            }));
        }

        private void UpdateAfterError()
        {
            HideControls();

            ResetSizeToInitial();

            // Only the file box is re-enabled, so the user can pick or reload a file again.
            EnableImport = false;
            EnableUpload = true;
        }

        protected bool EnableUpload { set { fileButtonEdit.Enabled = value; } }

        protected bool EnableImport { set { importButton.Enabled = value; } }

        public virtual void UpdateAfterSuccessfulValidation(GridDataTable table)
        {
            // Loads the table into the results control, enables Import, and leaves the file box
            // enabled for a different file.
            Invoke(new MethodInvoker(delegate
            {
                dataControl.LoadData(table);
                ShowDataControl();
                SetTextLabel(ValidationText);

                EnableImport = true;
                EnableUpload = true;
            }));
        }

        /// <summary>
        /// Re-enables the file box that UploadFile disabled before calling the presenter.
        /// </summary>
        public void OnUploadServerError()
        {
            Invoke(new MethodInvoker(delegate
            {
                EnableUpload = true;
                SetTextError(SERVER_ERROR_VALIDATING);
            }));
        }

        /// <summary>
        /// Re-enables the Import button that importButton_Click disabled.
        /// </summary>
        public void OnImportServerError()
        {
            Invoke(new MethodInvoker(delegate
            {
                EnableImport = true;
                SetTextError(SERVER_ERROR_IMPORTING);
            }));
        }

        /// <summary>
        /// Requires the constructor to have been given a combo; with the parameterless constructor
        /// the property is null.
        /// </summary>
        public void AddFaces(IReadOnlyDictionary<string, IReadOnlyList<string>> items)
        {
            FacesGroupedComboBoxControl.AddItems(items);
        }

        #endregion

        #region Reports Methods

        /// <summary>
        /// Resets to the initial size first, so the errors control sizes the form from a known base
        /// instead of from a previous control's size.
        /// </summary>
        private void ShowErrorsControl()
        {
            errorsControl.Visible = true;
            dataControl.Visible = false;
            commentControl.Visible = false;
            ResetSizeToInitial();
            errorsControl.AllignVerticalSize(this);
        }

        private void ShowDataControl()
        {
            Invoke(new MethodInvoker(delegate
            {
                errorsControl.Visible = false;
                dataControl.Visible = true;
                commentControl.Visible = false;
                ResetSizeToInitial();
                dataControl.AllignGridSize(this);
            }));
        }

        protected void ShowCommentControl()
        {
            errorsControl.Visible = false;
            dataControl.Visible = false;
            commentControl.Visible = true;
            ResetSizeToInitial();
            commentControl.AllignVerticalSize(this);
        }

        /// <summary>
        /// Clears all three info controls and shows the upload prompt before each new read, so
        /// results from an earlier file are not shown.
        /// </summary>
        private void SetInitialState()
        {
            Clear();

            errorsControl.Visible = false;
            dataControl.Visible = false;
            commentControl.Visible = false;
            ResetSizeToInitial();
            SetTextLabel(uploadText);
            EnableImport = false;
        }

        private void UpdateAfterFailedValidation()
        {
            SetTextLabel(Resources.INCORRECT_DATA_FOUND + ":", Color.Red);
            EnableImport = false;
            EnableUpload = true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Records the laid-out size as both the reset target and the minimum. The form can grow
        /// past it when an info control is shown, but not shrink below it.
        /// </summary>
        private void UploadCSVFileForm_Load(object sender, EventArgs e)
        {
            initialSize = new Size(Width, Height);
            SetTextLabel(uploadText);
            MinimumSize = new Size(Width, Height);
        }

        private void fileButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var tag = e.Button.Tag;
            // An unmatched tag, including a null one, falls through to the exception below.
            switch (tag as string)
            {
                case reloadButtonTag:
                    UploadFile();
                    return;
                case addButtonTag:
                    // Cancelling the dialog leaves the previous path and results untouched.
                    if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    fileButtonEdit.Text = openFileDialog.FileName;
                    EnableUpload = true;
                    UploadFile();
                    // Once a path is set, the reload button is made visible so the same file can
                    // be read again.
                    ShowReloadButton(true);
                    return;
            }

            throw new TorsatraException(string.Format("Unspported button: {0}", tag));
        }

        private void UploadFile()
        {
            SetInitialState();
            var fileName = fileButtonEdit.Text;

            try
            {
                // A missing path, such as an empty box, or an unreadable file lands in the
                // IOException branch, which resets the form and shows a message box. Exceptions of
                // other types are not caught here.
                content = File.ReadAllText(fileName);

                var verifiredData = CSVHelper.VerifyContent(content);
                verifiredContent = verifiredData.content;
                separator = verifiredData.separator;
            }
            catch (IOException ex)
            {
                UpdateAfterError();
                MessageHelper.ShowErrorMessage(ex.Message);
                return;
            }
            catch (CSVException ex)
            {
                // Local format errors reuse the server error display, as a single entry carrying
                // the failing line.
                ICollection<Tuple<int, string>> pairs = new List<Tuple<int, string>>();
                pairs.Add(new Tuple<int, string>(ex.Line, ex.Message));
                AddErrors(pairs);
                return;
            }

            // The file box stays disabled until the presenter reports back through one of the
            // result methods.
            EnableUpload = false;
            SetTextLabel("Validating data...");
            presenter.Upload();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            // Disabling Import blocks a second submission until a result comes back.
            EnableImport = false;
            presenter.Import();
        }

        private void viewHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            // Shows the verified text, not the raw file content.
            var viewForm = new CSVTableViewForm("Loaded data", verifiredContent);
            viewForm.Show();
        }

        private void facePopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A face change only re-validates once a file has been verified, since the upload
            // depends on the selected faces.
            if (!string.IsNullOrEmpty(verifiredContent))
            {
                UploadFile();
            }
        }

        #endregion

        protected GroupedComboBoxControl FacesGroupedComboBoxControl { get; }

        protected DevExpress.XtraEditors.HyperLinkEdit HelpHyperLinkEdit { get => helpHyperLinkEdit; }

        private EditorButton GetButtonByTag(object buttonTag)
        {
            var size = fileButtonEdit.Properties.Buttons.Count;
            for (int i = 0; i < size; i++)
            {
                // Compares object references; this matches because both sides hold the same
                // constant string.
                if (fileButtonEdit.Properties.Buttons[i].Tag == buttonTag)
                {
                    return fileButtonEdit.Properties.Buttons[i];
                }
            }

            throw new TorsatraException(string.Format("Unspported button: {0}", buttonTag));
        }

        private void ShowReloadButton(bool show) =>
            GetButtonByTag(reloadButtonTag).Visible = show;

        protected void ShowInfoLabelControl(bool show) =>
            infoLabelControl.Visible = show;
    }
}
