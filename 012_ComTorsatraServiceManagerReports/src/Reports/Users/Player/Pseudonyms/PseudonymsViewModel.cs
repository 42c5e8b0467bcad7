/*
 * Drives a two-pass import: every file in the chosen folder is validated first, and only after a
 * clean run is the same folder imported. Save collects the folder's files, resets the counters and
 * starts a BackgroundWorker. The worker applies the current operation delegate to each file and
 * stops at the first error. When a validation run ends cleanly, the completion handler switches
 * the delegate to import, so the next Save uploads. Picking a new folder or calling Load returns
 * to validation, and the boolean properties are the bound state the window uses to show step,
 * progress and errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    public class PseudonymsViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        /// <summary>
        /// The per-file step the worker runs: ValidateFile while validating and SendPseudonym while
        /// importing. It returns null or empty on success and an error message otherwise.
        /// </summary>
        private Func<string, string> operation;

        private readonly PseudonymsService service;
        private readonly BackgroundWorker worker;

        private string folderPath;
        private int progressValue;
        private int processedFileCount;
        private int totalFileCount;
        private string operationName;
        private bool folderSelected;
        private bool processingStarted;
        private bool visibleProcess;
        private bool verificationStarted;
        private bool importStarted;
        /// <summary>
        /// The selected folder's files, read again on every Save and walked by the worker.
        /// </summary>
        private IEnumerable<string> files;
        private string errorText;
        private bool hasError;
        private bool verificationComplete;
        private bool importComplete;
        private bool deleteExisted;

        public PseudonymsViewModel(PseudonymsService service)
        {
            this.service = service;
            SelectFolderCommand = new DelegateCommand(SelectFolderAction);
            OpenDocLinkCommand = new DelegateCommand(() => { GetHelpWebPage().Open(service.WebDocPageUrl); });

            // Progress reporting is enabled so that ProgressChanged can update ProgressValue. The
            // three handlers are attached once here and reused on every run.
            worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += DoValidationWork;
            worker.ProgressChanged += WorkerOnProgressChanged;
            worker.RunWorkerCompleted += WorkerOnCompleted;
        }

        public ICommand SelectFolderCommand { get; }
        public ICommand OpenDocLinkCommand { get; }

        public string FolderPath
        {
            get => folderPath;
            set => SetPropertyValue(ref folderPath, value);
        }

        public int ProgressValue
        {
            get => progressValue;
            set => SetPropertyValue(ref progressValue, value);
        }

        public int ProcessedFileCount
        {
            get => processedFileCount;
            set => SetPropertyValue(ref processedFileCount, value);
        }

        public int TotalFileCount
        {
            get => totalFileCount;
            set => SetPropertyValue(ref totalFileCount, value);
        }

        public string OperationName
        {
            get => operationName;
            set => SetPropertyValue(ref operationName, value);
        }

        public bool FolderSelected
        {
            get => folderSelected;
            set => SetPropertyValue(ref folderSelected, value);
        }

        public bool ProcessingStarted
        {
            get => processingStarted;
            set => SetPropertyValue(ref processingStarted, value);
        }

        public bool VisibleProcess
        {
            get => visibleProcess;
            set => SetPropertyValue(ref visibleProcess, value);
        }

        public string ErrorText
        {
            get => errorText;
            set => SetPropertyValue(ref errorText, value);
        }

        public bool HasError
        {
            get => hasError;
            set => SetPropertyValue(ref hasError, value);
        }

        public bool VerificationStarted
        {
            get => verificationStarted;
            set => SetPropertyValue(ref verificationStarted, value);
        }

        public bool ImportStarted
        {
            get => importStarted;
            set => SetPropertyValue(ref importStarted, value);
        }

        public bool VerificationComplete
        {
            get => verificationComplete;
            set => SetPropertyValue(ref verificationComplete, value);
        }

        public bool ImportComplete
        {
            get => importComplete;
            set => SetPropertyValue(ref importComplete, value);
        }

        public bool DeleteExisted
        {
            get => deleteExisted;
            set => SetPropertyValue(ref deleteExisted, value);
        }

        /// <summary>
        /// Called when the window loads; it starts in validation mode.
        /// </summary>
        public void Load()
        {
            SetValidateOperation();
        }

        protected override async Task Save()
        {
            // The folder is listed again on each Save, so the import pass uses the folder's
            // contents at that moment.
            if (!string.IsNullOrEmpty(FolderPath))
            {
                files = Directory.GetFiles(FolderPath);
            }

            ProcessedFileCount = 0;
            // TotalFileCount is the divisor for the progress percentage. With zero files the
            // worker loop never runs, so no division takes place.
            TotalFileCount = files.Count();
            HasError = false;
            ErrorText = null;

            // Only on an import pass with DeleteExisted set, the current UTC time is sent as the
            // config horizon before any upload. If that call fails, the method returns with an
            // error and the worker is not started.
            if (ImportStarted && DeleteExisted)
            {
                var actionResult =await service.SendHorizon();

                if (!actionResult.IsLoaded)
                {
                    HasError = true;
                    ErrorText = "failed to delete existed";
                    return;
                }
            }

            // The running flags are set before RunWorkerAsync so the window shows the busy state
            // at once.
            ProcessingStarted = true;
            VisibleProcess = true;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs after the worker finishes. An exception thrown in DoWork arrives as e.Error and
        /// becomes the error text. Any error returns early and keeps the current step, so Save
        /// retries the same operation. A clean validation sets VerificationComplete and switches to
        /// import, and a clean import sets ImportComplete.
        /// </summary>
        private void WorkerOnCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProcessingStarted = false;

            if (e.Error != null)
            {
                HasError = true;
                ErrorText = e.Error.Message;
            }

            if (HasError)
            {
                return;
            }

            // Reads the field directly, which holds the same value as ImportStarted.
            if (!importStarted)
            {
                VerificationComplete = true;
                SetImportOperation();
            }
            else
            {
                ImportComplete = true;
            }

            VisibleProcess = false;
        }

        private void WorkerOnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the worker thread. The first file whose operation returns a message sets
        /// HasError and ErrorText and ends the loop, so WorkerOnCompleted skips the step change.
        /// </summary>
        private void DoValidationWork(object sender, DoWorkEventArgs e)
        {
            foreach (var fileName in files)
            {
                // With no operation assigned the result is null, and the file counts as passed.
                var result = operation?.Invoke(fileName);

                if (!string.IsNullOrEmpty(result))
                {
                    HasError = true;
                    ErrorText = result;

                    return;
                }

                // The count is incremented before it is divided as a double, and the result is
                // then truncated. With 3 files the values are 33, 66 and 100.
                ProgressValue = (int) ((double) ++ProcessedFileCount / TotalFileCount * 100);
                worker.ReportProgress(ProgressValue);
            }
        }

        /// <summary>
        /// Resets to validation by clearing both completion flags and the import flag and hiding
        /// progress, so an import cannot run again without a new validation.
        /// </summary>
        private void SetValidateOperation()
        {
            OperationName = "Validate";
            operation = PseudonymsService.ValidateFile;
            VerificationStarted = true;
            VerificationComplete = false;
            ImportStarted = false;
            ImportComplete = false;
            VisibleProcess = false;
        }

        /// <summary>
        /// Switches the delegate to uploading. VerificationStarted stays true, so both steps remain
        /// marked as started.
        /// </summary>
        private void SetImportOperation()
        {
            OperationName = "Import";
            operation = service.SendPseudonym;
            ImportStarted = true;
            ImportComplete = false;
        }

        /// <summary>
        /// A cancelled dialog leaves the current folder and state unchanged; a new folder restarts
        /// at validation.
        /// </summary>
        private void SelectFolderAction()
        {
            var folder = PseudonymsService.SelectFolder();
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }

            FolderPath = folder;
            FolderSelected = true;
            ProcessingStarted = false;
            SetValidateOperation();
        }

        /// <summary>
        /// The page that OpenDocLinkCommand opens with the service's documentation URL.
        /// </summary>
        private static WebDocPage GetHelpWebPage()
        {
            return WebDocPages.DOCS_URL_TOURNEY_ANONYMOUS_START;
        }
    }
}
