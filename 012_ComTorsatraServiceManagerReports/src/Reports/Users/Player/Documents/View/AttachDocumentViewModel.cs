/*
 * Backs the attach-document dialog for one player. Browse reads a chosen file into memory, and the
 * user then picks a document type and the approval and verification options. Save checks the file
 * before sending it through DocumentRepository.AddPlayerDocument. The file bytes and name live in
 * fields shared by Browse and Save, so Save works on whatever the last successful Browse loaded.
 * The type list comes from the session's stored-file-type dictionary, keyed through
 * DocumentTypeEnumConverter.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents.View
{
    internal class AttachDocumentViewModel : AsyncSaveViewModel
    {
        private readonly BLBaseGUID playerId;
        private readonly DocumentRepository repository;

        private string fileName;
        private byte[] fileContent;
        private DocumentType documentType;
        private bool markAsApproved;
        private bool markAsVerified;

        /// <summary>
        /// Upper bound in megabytes that Save checks against Files.GetSizeInMB; the same value is
        /// formatted into the error text.
        /// </summary>
        private const int MAX_SIZE_IN_MB = 50;

        /// <param name="context">We only need to const and dictionaries from it</param>
        public AttachDocumentViewModel(BLBaseGUID playerId, bool ssnVerified, bool addressVerified,
            SessionContext context, DocumentRepository repository)
        {
            this.playerId = playerId;
            this.repository = repository;

            SsnVerified = ssnVerified;
            AddressVerified = addressVerified;
            BrowseCommand = new DelegateCommand(Browse);
            DocumentTypeList = CreateDocumentTypeList(context);
            // New documents default to Other, with both approve and verify ticked.
            DocumentType = DocumentType.Other;
            MarkAsApproved = true;
            MarkAsVerified = true;
        }

        public bool SsnVerified { get; }

        public bool AddressVerified { get; }

        public DelegateCommand BrowseCommand { get; }

        public string FileName
        {
            get => fileName;
            private set => SetPropertyValue(ref fileName, value);
        }

        public ObservableCollection<ItemViewModel<DocumentType>> DocumentTypeList { get; }

        public DocumentType DocumentType
        {
            get => documentType;
            set => SetPropertyValue(ref documentType, value);
        }

        public bool MarkAsApproved
        {
            get => markAsApproved;
            set => SetPropertyValue(ref markAsApproved, value);
        }

        public bool MarkAsVerified
        {
            get => markAsVerified;
            set => SetPropertyValue(ref markAsVerified, value);
        }

        private static ObservableCollection<ItemViewModel<DocumentType>> CreateDocumentTypeList(
            SessionContext context)
        {
            // Server dictionary of display names keyed by type GUID; ConvertDictionary rekeys it
            // by DocumentType using the same constant ids the repository sends.
            IDictionary<BLBaseGUID, string> typeList =
                context.Dictionaries.GetDictionary("DYID_STORED_FILE_TYPE");
            DocumentTypeEnumConverter converter = new DocumentTypeEnumConverter(context.Constants.DocumentTypeId);
            IReadOnlyDictionary<DocumentType, string> list = converter.ConvertDictionary(typeList);
            return list.GetItemViewModels();
        }

        private void Browse()
        {
            OpenFileDialog dialog = new OpenFileDialog();

            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // ReadAllBytes assigns only when it succeeds, so after any caught error both
            // fileContent and FileName keep their previous values. Overflow and out-of-memory both
            // show the file-too-large message.
            try
            {
                fileContent = File.ReadAllBytes(dialog.FileName);
            }
            catch (IOException ex)
            {
                MessageHelper.ShowErrorMessage(ex.Message);
                return;
            }
            catch (System.UnauthorizedAccessException ex)
            {
                MessageHelper.ShowErrorMessage(ex.Message);
                return;
            }
            catch (System.OverflowException)
            {
                MessageHelper.ShowErrorMessage(Resources.FILE_SIZE_IS_TOO_LARGE);
                return;
            }
            catch (System.OutOfMemoryException)
            {
                MessageHelper.ShowErrorMessage(Resources.FILE_SIZE_IS_TOO_LARGE);
                return;
            }

            // Set after the read succeeds, so the shown name matches the bytes that were loaded.
            FileName = dialog.FileName;
        }

        protected override async Task Save()
        {
            // Stops a Save that comes before any successful Browse.
            if (fileContent.IsEmpty())
            {
                MessageHelper.ShowErrorMessage(Resources.YOU_MUST_SELECT_FILE_BEFORE_ATTACH);
                return;
            }

            // Example: a 60 MB file passes Browse but is rejected here, because 60 is over 50, and
            // the message shows the limit.
            if (Files.GetSizeInMB(fileContent) > MAX_SIZE_IN_MB)
            {
                MessageHelper.ShowErrorMessage(string.Format(Resources.FILE_SIZE_MUST_BE_LESS_THAN, MAX_SIZE_IN_MB));
                return;
            }

            // WithType applies the chosen DocumentType together with MarkAsVerified to the
            // arguments; the repository then converts the type to its server id.
            AddPlayerDocumentArgs args = new AddPlayerDocumentArgs(playerId, FileName, fileContent)
            {
                MarkAsApproved = MarkAsApproved,
            }.WithType(DocumentType, MarkAsVerified);

            OnSave(await repository.AddPlayerDocument(args));
        }
    }
}
