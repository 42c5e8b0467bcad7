/*
 * View model for one stored document row. The constructor copies the Document's id, content, name,
 * date, type and status, builds a status-to-name map from the session's dictionary, and sets
 * ContentIsImage once by trying to turn the bytes into an image. SetStatusCommand, fed by the
 * Approve and Decline entries of ActionList, asks the repository to change the status and updates
 * Status only on success. OpenDocumentCommand writes the content to a temporary file and runs it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal class DocumentViewModel : BaseViewModel
    {
        private readonly DocumentRepository repository;
        private readonly IReadOnlyDictionary<DocumentStatus, string> statusNames;

        private DocumentStatus status;
        private DocumentType type;
        private bool contentIsImage;

        public DocumentViewModel(Document document, SessionContext context, DocumentRepository repository)
        {
            this.repository = repository;

            this.Id = document.Id;
            this.Content = document.Content;
            // A map is built for each document instance; StatusName reads from it.
            this.statusNames = new DocumentStatusEnumConverter(context.Constants.DocumentStatusId)
                .ConvertDictionary(context.Dictionaries.GetDictionary("DYID_STORED_FILE_STATUS"));
            this.Status = document.Status;
            // Fixed from the status at load time; later changes through SetStatus do not alter it.
            this.IsWaiting = document.Status == DocumentStatus.Waiting;
            this.ActionList = new System.Collections.ObjectModel.ObservableCollection<ItemViewModel<DocumentStatus>>
            {
                new ItemViewModel<DocumentStatus>(DocumentStatus.Approved, "Approve", true, true),
                new ItemViewModel<DocumentStatus>(DocumentStatus.Declined, "Decline", true, true)
            };

            this.FileName = document.FileName;
            this.Date = document.Date;
            this.Type = document.Type;
            this.SetStatusCommand = new AsyncCommand<DocumentStatus>(this.SetStatus);
            this.OpenDocumentCommand = new DelegateCommand(this.OpenDocument);
            // Done once here, so ContentIsImage reflects the content as loaded, and Content never
            // changes afterwards.
            this.ContentIsImage = TryByteArrayToImageConvert(this.Content);
        }

        public BLBaseGUID Id { get; }

        public byte[] Content { get; }

        public DocumentStatus Status
        {
            get => this.status;
            set
            {
                if (this.SetPropertyValue(ref this.status, value))
                {
                    // StatusName depends on Status, so its change notice is raised only when the
                    // value actually changed.
                    this.OnPropertyChanged(nameof(this.StatusName));
                }
            }
        }

        public string StatusName => this.statusNames[this.Status];

        public bool IsWaiting { get; }

        public bool ContentIsImage
        {
            get => this.contentIsImage;
            set => this.SetPropertyValue(ref this.contentIsImage, value);
        }

        public System.Collections.ObjectModel.ObservableCollection<ItemViewModel<DocumentStatus>> ActionList { get; }

        public string FileName { get; }

        public DateTime Date { get; }

        public DocumentType Type
        {
            get => this.type;
            set => this.SetPropertyValue(ref this.type, value);
        }

        public IAsyncCommand SetStatusCommand { get; }

        public DelegateCommand OpenDocumentCommand { get; }

        private async Task SetStatus(DocumentStatus status)
        {
            if (await this.repository.ChangeDocumentStatus(this.Id, status))
            {
                this.Status = status;
            }
            else
            {
                // On failure Status keeps its old value, and only a change notice named Action is
                // raised.
                this.OnPropertyChanged("Action");
            }
        }

        private void OpenDocument()
        {
            try
            {
                // GetFileName drops any directory part of the stored name, so the temp file gets
                // only the bare name; for example a\b\scan.pdf becomes scan.pdf.
                Files.CreateFileInTempDirAndRun(System.IO.Path.GetFileName(this.FileName), this.Content);
            }
            catch (OutOfMemoryException)
            {
                MessageHelper.ShowErrorMessage("There is not enough space on the disk");
            }
        }

        /// <summary>
        /// Returns true only when the conversion gives a non-null result; any exception counts as
        /// not an image.
        /// </summary>
        private static bool TryByteArrayToImageConvert(byte[] content)
        {
            try
            {
                return ImageUtils.ToImage(content) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
