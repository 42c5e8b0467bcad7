/*
 * Represents one data import batch in the imported operations report. The constructor copies the
 * administrator login, comment, date and item counters from a TDataImportBatch. It also derives a
 * status text from the counters. Every value is held in a read-only field behind a get-only
 * property. The File column always shows the same download text, with its link button pointing at
 * the imported data download link.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ImportedData
{
    [ClassVersion("1.1")]
    internal class BLDataImportBatch : BLReportBase
    {
        #region constants

        /// <summary>
        /// Fixed text for the File column. The row does not carry a file name of its own.
        /// </summary>
        private const string IMPORTED_DATA_DOWNLOAD = "Download";

        private const string IMPORTED_DATA_IN_PROGRESS = "In progress";

        private const string IMPORTED_DATA_COMPLETED = "Completed";

        #endregion

        #region fields

        private readonly string admin;

        private readonly string comment;

        private readonly DateTime date;

        private readonly int failedItemsNumber;

        private readonly int succeededItemsNumber;

        private readonly int totalItemsNumber;

        /// <summary>
        /// Derived in the constructor from the three counters, not read from the transport.
        /// </summary>
        private readonly string status;

        #endregion

        #region properties

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Admin => admin;

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment => comment;

        [CommonCategory]
        [DisplayText("File")]
        [ShowLinkButton(BLServersControllerLinksManager.IMPORTED_DATA_DOWNLOAD_LINK)]
        public string File => IMPORTED_DATA_DOWNLOAD;

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date => date;

        [CommonCategory]
        [DisplayText("Fails")]
        public int FailedItemsNumber => failedItemsNumber;

        [CommonCategory]
        [DisplayText("Processed operations")]
        public int SucceededItemsNumber => succeededItemsNumber;

        [CommonCategory]
        [DisplayText("Total operations")]
        public int TotalItemsNumber => totalItemsNumber;

        [CommonCategory]
        [DisplayText("Status")]
        public string Status => status;

        #endregion

        #region constructor

        protected BLDataImportBatch() { }

        protected BLDataImportBatch(
            TDataImportBatch transport,
            IServer server) : base(transport, server)
        {
            // Only the login name of the transport's admin is kept.
            admin = transport.admin.loginName;
            // The comment is passed through ReplaceEndsOfLines before it is stored for the
            // MemoString column.
            comment = transport.comment.ReplaceEndsOfLines();
            date = TLConverterBase.GetDateTime(transport.date);
            failedItemsNumber = transport.failedItemsNumber;
            succeededItemsNumber = transport.succeededItemsNumber;
            totalItemsNumber = transport.totalItemsNumber;
            // A batch counts as in progress while fewer items have been handled than the total.
            // For example, with a total of 10, 3 failed plus 5 succeeded gives 8, which is below
            // 10, so the status is In progress. With 3 and 7 the sum reaches 10 and the status is
            // Completed. A sum above the total also yields Completed.
            status = failedItemsNumber + succeededItemsNumber < totalItemsNumber
                ? IMPORTED_DATA_IN_PROGRESS
                : IMPORTED_DATA_COMPLETED;

        }

        #endregion

        #region methods

        public override string GetCaption()
        {
            return "Imported Operations";
        }

        /// <summary>
        /// Date comes first and Comment last, unlike the declaration order of the properties.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                MemberName<BLDataImportBatch>(x => x.Date),
                MemberName<BLDataImportBatch>(x => x.Admin),
                MemberName<BLDataImportBatch>(x => x.File),
                MemberName<BLDataImportBatch>(x => x.TotalItemsNumber),
                MemberName<BLDataImportBatch>(x => x.SucceededItemsNumber),
                MemberName<BLDataImportBatch>(x => x.FailedItemsNumber),
                MemberName<BLDataImportBatch>(x => x.Status),
                MemberName<BLDataImportBatch>(x => x.Comment),
            };
        }

        #endregion
    }
}
