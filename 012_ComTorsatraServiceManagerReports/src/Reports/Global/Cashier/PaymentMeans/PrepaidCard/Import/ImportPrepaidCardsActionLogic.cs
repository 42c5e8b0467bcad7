/*
 * Runs the prepaid card CSV import. Call creates a bean, attaches Import to it and shows the
 * import form. When the form invokes Import, the CSV text and separator are sent to the server
 * asynchronously. Afterwards the bean's success or failure callback is invoked with the outcome.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Com.Torsatra.ServiceManager.CommManagers.MethodIdCM;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
    internal class ImportPrepaidCardsActionLogic
    {
        private readonly IServer server;
        private readonly string caption;
        private ImportPrepaidCardsBean bean;

        public ImportPrepaidCardsActionLogic(string caption, IServer server)
        {
            this.caption = caption;
            this.server = server;
        }

        /// <summary>
        /// Replaces any earlier bean on every call, so Import always reads from the bean of the
        /// form shown last. Show does not block, so this method returns while the form is still
        /// open.
        /// </summary>
        public void Call()
        {
            bean = new();
            bean.Import += Import;
            Control c = new ImportPrepaidCardsForm(bean)
            {
                Text = caption
            };
            c.Show();
        }

        /// <summary>
        /// Starts the server call and returns false at once, before any result arrives. Success or
        /// failure is reported only through the bean's callbacks.
        /// </summary>
        private bool Import()
        {
            var data = new BLCsvImportData(bean.Content, bean.Separator);
            var call = new CasinoServiceMethodCall(IMPORT_PREPAID_CARDS_FROM_CSV, new object[] { data.CreateTransport() }, server);
            call.CallCompleted += (BaseMethodCall sender) =>
            {
                // The first returned object is cast to the import result type.
                var result = (BLCsvImportPrepaidCardsResult)sender.ReturnedObjects[0];
                if (result.ValidationResult.Success)
                {
                    bean.UpdateGUIAfterSuccefulImport(result.Count);
                }
                else
                {
                    var list = new List<Tuple<int, string>>();
                    // Null comments are treated as an empty list, so a failed validation without
                    // comments still reaches the failure callback, with no entries. Each entry is
                    // a tuple of the line number and the comment text.
                    foreach (var item in result.ValidationResult.Comments ?? new List<Users.Common.UploadCSVFile.BLCsvValidationComment>())
                    {
                        list.Add(new Tuple<int, string>(item.Line, item.Comment));
                    }
                    bean.UpdateGUIAfterFailedImport(list);
                }
            };
            call.StartAsync();
            return false;
        }
    }
}
