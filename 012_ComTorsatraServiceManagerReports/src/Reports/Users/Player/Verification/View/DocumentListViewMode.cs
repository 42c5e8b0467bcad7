/*
 * Abstract view model for one block of a player's documents, where each subclass fixes the
 * DocumentType the block holds. SetBlockInfo loads a block: it can open the expander, sets HasDocs
 * and the status summary in Docs, and wraps each Document in a DocumentViewModel that shares this
 * block's context and repository. The drop, move and delete commands all call the repository first
 * and change local state (a document's Type, or which rows DocumentList holds) only when that call
 * returns true. Moving a document between blocks takes the target block as the command parameter,
 * so two instances of this class work on one document.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal abstract partial class DocumentListViewMode : BaseViewModel
    {
        /// <summary>
        /// Held only to pass into each DocumentViewModel that CreateDocuments builds.
        /// </summary>
        private readonly SessionContext context;

        /// <summary>
        /// Shared with subclasses, which call their own repository methods through it.
        /// </summary>
        protected readonly DocumentRepository repository;

        private bool isExpanded;
        private bool hasDocs;
        private string docs;
        private System.Collections.ObjectModel.ObservableCollection<DocumentViewModel> documentList;
        private DocumentViewModel selectedDocument;

        protected DocumentListViewMode(SessionContext context, DocumentRepository repository)
        {
            this.context = context;
            this.repository = repository;

            // The command only ever opens the block; closing happens through the IsExpanded setter
            // alone.
            this.ExpandCommand = new DelegateCommand(() => this.IsExpanded = true);
            this.DropCommand = new AsyncCommand<DevExpress.Xpf.Core.DropRecordEventArgs>(this.Drop);
            this.ChangeDocumentTypeCommand = new AsyncCommand<DocumentListViewMode>(this.ChangeDocumentType);
            this.DeleteCommand = new AsyncCommand(this.Delete);
        }

        public bool IsExpanded
        {
            get => this.isExpanded;
            set => this.SetPropertyValue(ref this.isExpanded, value);
        }

        public bool HasDocs
        {
            get => this.hasDocs;
            set => this.SetPropertyValue(ref this.hasDocs, value);
        }

        public string Docs
        {
            get => this.docs;
            private set => this.SetPropertyValue(ref this.docs, value);
        }

        public DelegateCommand ExpandCommand { get; }

        public AsyncCommand<DevExpress.Xpf.Core.DropRecordEventArgs> DropCommand { get; }

        public AsyncCommand<DocumentListViewMode> ChangeDocumentTypeCommand { get; }

        public AsyncCommand DeleteCommand { get; }

        public System.Collections.ObjectModel.ObservableCollection<DocumentViewModel> DocumentList
        {
            get => this.documentList;
            set => this.SetPropertyValue(ref this.documentList, value);
        }

        public DocumentViewModel SelectedDocument
        {
            get => this.selectedDocument;
            set => this.SetPropertyValue(ref this.selectedDocument, value);
        }

        /// <summary>
        /// Type that the documents in this block carry; Drop and moves into this block write it to
        /// the document.
        /// </summary>
        protected abstract DocumentType DocumentType { get; }

        protected void SetBlockInfo(BlockInfo info)
        {
            // Only opens and never closes, so a block that is already expanded stays open when it
            // is reloaded with IsExpanded false.
            if (info.IsExpanded)
            {
                this.IsExpanded = true;
            }

            this.HasDocs = info.Documents.Count > 0;
            this.Docs = FormatDocs(info.Documents);
            // A new collection of new wrappers replaces the old one rather than updating it.
            this.DocumentList = this.CreateDocuments(info.Documents);
        }

        /// <summary>
        /// Builds a summary such as "2 waiting, 1 approved" from 2 Waiting, 1 Approved and 0
        /// Declined documents. Zero counts are left out, ApprovedOld counts as approved, other
        /// statuses are not counted, and an empty list gives an empty string.
        /// </summary>
        private static string FormatDocs(IReadOnlyCollection<Document> documents)
        {
            var waitingCount = documents.Count(document => document.Status == DocumentStatus.Waiting);
            var approvedCount = documents.Count(document => document.Status == DocumentStatus.Approved || document.Status == DocumentStatus.ApprovedOld);
            var declinedCount = documents.Count(document => document.Status == DocumentStatus.Declined);

            var parts = new List<string>();

            if (waitingCount > default(int))
            {
                parts.Add($"{waitingCount} waiting");
            }

            if (approvedCount > default(int))
            {
                parts.Add($"{approvedCount} approved");
            }

            if (declinedCount > default(int))
            {
                parts.Add($"{declinedCount} declined");
            }

            return string.Join(", ", parts);
        }

        private System.Collections.ObjectModel.ObservableCollection<DocumentViewModel> CreateDocuments(IEnumerable<Document> documents)
        {
            return new System.Collections.ObjectModel.ObservableCollection<DocumentViewModel>(
                documents.Select(document => new DocumentViewModel(document, this.context, this.repository)));
        }

        /// <summary>
        /// Documents dragged here from another block take this block's DocumentType; the grid moves
        /// the rows itself.
        /// </summary>
        private async Task Drop(DevExpress.Xpf.Core.DropRecordEventArgs e)
        {
            var data = (DevExpress.Xpf.Core.RecordDragDropData)e.Data.GetData(typeof(DevExpress.Xpf.Core.RecordDragDropData));
            // ToList takes a snapshot of the matching rows before the first await. Rows that
            // already have this type are skipped, and the changes run one after another; a failed
            // change leaves that row's type as it was and the loop goes on.
            foreach (var document in data.Records.OfType<DocumentViewModel>().Where(document => document.Type != this.DocumentType).ToList())
            {
                await this.ChangeDocumentType(document, this.DocumentType);
            }
        }

        private async Task Delete()
        {
            // Nothing is deleted unless the selection is a row of this block.
            if (!this.DocumentList.Contains(this.SelectedDocument))
            {
                return;
            }

            if (MessageHelper.ShowQuestionMessage($"Delete document {this.SelectedDocument.FileName}?") != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // The row leaves the list only when the repository reports that the delete succeeded.
            if (await this.repository.DeleteDocuments(new[] { this.SelectedDocument.Id }))
            {
                this.DocumentList.Remove(this.SelectedDocument);
            }
        }

        /// <summary>
        /// Updates the document's Type only after the repository accepts the change, and returns
        /// that result so callers can decide whether to move the row.
        /// </summary>
        private async Task<bool> ChangeDocumentType(DocumentViewModel document, DocumentType toType)
        {
            var isSuccess = await this.repository.ChangeDocumentType(document.Id, toType);
            if (isSuccess)
            {
                document.Type = toType;
            }

            return isSuccess;
        }

        private async Task ChangeDocumentType(DocumentListViewMode toViewModel)
        {
            // The selected document must be a row of this block; with no selection, or one that
            // belongs to another block, the command does nothing.
            if (this.SelectedDocument == null || !this.DocumentList.Contains(this.SelectedDocument))
            {
                return;
            }

            var toType = toViewModel.DocumentType;
            if (!await this.ChangeDocumentType(this.SelectedDocument, toType))
            {
                return;
            }

            // The row is added to the target block before it is removed here, and both steps
            // happen only after the type change succeeded.
            toViewModel.DocumentList.Add(this.SelectedDocument);
            this.DocumentList.Remove(this.SelectedDocument);
        }
    }
}
