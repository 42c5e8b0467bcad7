/*
 * Adds an "Export to file" action to the withdrawals report that turns the selected rows into CSV
 * text and offers it through a save-file dialog. Execute casts every selected object to
 * BLExportWithdrawals. GenerateFile writes a heading line and then one line per withdrawal, and
 * CSVHelper.GetLine builds each line with a comma separator. The CsvFileFields enum fixes the
 * column layout: its member count sizes the row arrays, and each member's ordinal is the column
 * index used by both the heading code and the data code.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.ReportsBase;

    public class ExportWithdrawalsToFileAction : MultiSelectionReportAction
    {
        /// <inheritdoc />
        public override string GetCaption()
        {
            return "Export to file";
        }

        /// <inheritdoc />
        protected override string Permission => "Export withdrawals (BankWire for Renlelix)";

        /// <inheritdoc />
        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // The cast throws InvalidCastException if any selected object is not a
            // BLExportWithdrawals.
            List<BLExportWithdrawals> withdrawals = selectedObjects.Cast<BLExportWithdrawals>().ToList();
            GUIUtils.ShowSaveCSVFileDialog(GenerateFile(withdrawals));
        }
        /// <summary>
        /// Declaration order is the column order in the file; adding, removing or reordering a
        /// member shifts every column in both the heading and the data rows.
        /// </summary>
        private enum CsvFileFields
        {
            PaymentType,
            CustRefNumber,
            SourceAccountNumber,
            SourceNarration,
            DestinationAccountNumber,
            Currency,
            Amount,
            DestinationNarration,
            DestinationBank,
            DestinationBankIFSCode,
            BeneficiaryName,
            BeneficiaryAccountType,
            SenderToReceiver1,
            SenderToReceiver2,
            SenderToReceiver3,
            SenderToReceiver4,
            SenderToReceiver5,
            SenderToReceiver6,
            ChequeNumber,
            SignatoryCode1,
            SignatoryCode2,
            PrintLocation,
            DrawnOnLocation,
            PayeeName,
            CorrBank
        }

        private string GenerateFile(List<BLExportWithdrawals> withdrawals)
        {
            // CsvFileFields has 25 members, so this is 25 and every line has 25 fields.
            var columnsCount = Enum.GetValues(typeof(CsvFileFields)).Length;

            // One array is reused for every row. Each pass assigns the same eleven columns, so the
            // rest, such as DestinationBank or ChequeNumber, keep their initial null value and
            // nothing carries over from a previous withdrawal.
            var data = new string[columnsCount];

            var csvFileContent = new StringBuilder();
            csvFileContent.AppendLine(this.ColumnHeadings(columnsCount));

            foreach (var item in withdrawals)
            {
                data[(int)CsvFileFields.PaymentType] = "NTF";//Payment Type
                data[(int)CsvFileFields.CustRefNumber] = item.CustRefNumber; //Cust Ref No
                data[(int)CsvFileFields.SourceAccountNumber] = "000000000000";
                // Joins the reference number and the login with a literal N between them; for
                // example, reference 123 and login abc give 123Nabc.
                data[(int)CsvFileFields.SourceNarration] = $"{item.CustRefNumber}N{item.UserLogin.Value}";
                data[(int)CsvFileFields.DestinationAccountNumber] = item.PaymentMeansNumber;
                data[(int)CsvFileFields.Currency] = "INR";
                // The N format with the invariant culture adds comma group separators and two
                // decimals, so 1234.5 becomes 1,234.50.
                data[(int)CsvFileFields.Amount] = item.Amount.Value.ToString("N", CultureInfo.InvariantCulture);
                data[(int)CsvFileFields.DestinationNarration] = $"PRISAVO {item.UserLogin.Value}";
                data[(int)CsvFileFields.DestinationBankIFSCode] = item.BankIFSCCode;//Destination bank IFSC code
                data[(int)CsvFileFields.BeneficiaryName] = item.BeneficiaryName; //Beneficiary Name
                data[(int)CsvFileFields.BeneficiaryAccountType] = "SAVINGS";

                csvFileContent.AppendLine(CSVHelper.GetLine(data, ","));

            }
            return csvFileContent.ToString();
        }

        /// <summary>
        /// Builds the heading line from the same enum ordinals as the data rows, so each heading
        /// lines up with its column; all 25 slots are named here, including the columns
        /// GenerateFile leaves empty.
        /// </summary>
        private string ColumnHeadings(int columnsCount)
        {
            var names = new string[columnsCount];

            names[(int)CsvFileFields.PaymentType] = "Payment Type";
            names[(int)CsvFileFields.CustRefNumber] = "Cust Ref Number";
            names[(int)CsvFileFields.SourceAccountNumber] = "Source Account Number";
            names[(int)CsvFileFields.SourceNarration] = "Source Narration";
            names[(int)CsvFileFields.DestinationAccountNumber] = "Destination Account Number";
            names[(int)CsvFileFields.Currency] = "Currency";
            names[(int)CsvFileFields.Amount] = "Amount";
            names[(int)CsvFileFields.DestinationNarration] = "Destination Narration";
            names[(int)CsvFileFields.DestinationBank] = "Destination bank";
            names[(int)CsvFileFields.DestinationBankIFSCode] = "Destination Bank IFS Code";
            names[(int)CsvFileFields.BeneficiaryName] = "Beneficiary Name";
            names[(int)CsvFileFields.BeneficiaryAccountType] = "Beneficiary Account Type";
            names[(int)CsvFileFields.SenderToReceiver1] = "Sender to Receiver 1";
            names[(int)CsvFileFields.SenderToReceiver2] = "Sender to Receiver 2";
            names[(int)CsvFileFields.SenderToReceiver3] = "Sender to Receiver 3";
            names[(int)CsvFileFields.SenderToReceiver4] = "Sender to Receiver 4";
            names[(int)CsvFileFields.SenderToReceiver5] = "Sender to Receiver 5";
            names[(int)CsvFileFields.SenderToReceiver6] = "Sender to Receiver 6";
            names[(int)CsvFileFields.ChequeNumber] = "Cheque Number";
            names[(int)CsvFileFields.SignatoryCode1] = "Signatory Code 1";
            names[(int)CsvFileFields.SignatoryCode2] = "Signatory Code 2";
            names[(int)CsvFileFields.PrintLocation] = "Print Location";
            names[(int)CsvFileFields.DrawnOnLocation] = "Drawn on Location";
            names[(int)CsvFileFields.PayeeName] = "Payee Name";
            names[(int)CsvFileFields.CorrBank] = "Corr Bank";

            return CSVHelper.GetLine(names, ",");
        }
    }
}
