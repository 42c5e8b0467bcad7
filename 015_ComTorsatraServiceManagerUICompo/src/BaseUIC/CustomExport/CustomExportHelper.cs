/*
 * Writes a report's rows into a DevExpress spreadsheet, saves it as XLS and offers to open it.
 * Either static ExportToXls builds a helper from grid columns plus a view model, or from a column
 * view; the constructor captures the data objects, the descriptors and the columns in visible
 * order, then Init fills the sheet at once. For each visible field, Init writes its captions, uses
 * a factory-chosen converter to turn each value into one or more cells, appends progress and
 * description cells, and sets number formats. isNormalGrid picks one record per row or a
 * transposed layout with one record per column.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using DevExpress.XtraSpreadsheet;
using DevExpress.Xpf.Grid;
using DevExpress.Spreadsheet;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public sealed class CustomExportHelper {
        /// <summary>
        /// When true, records run down the rows and fields across the columns; when false, the
        /// layout is transposed, with captions in column 0 and each record in its own column.
        /// </summary>
        private readonly bool isNormalGrid;
        /// <summary>
        /// Data begins one row after the captions, or one column after them when the layout is
        /// transposed.
        /// </summary>
        private const int CAPTION_SHIFT = 1;
        private readonly SpreadsheetControl spreadsheet;
        /// <summary>
        /// Pairs of field name and visibility, in VisibleIndex order; hidden columns stay in the
        /// list so that Init can skip them and adjust its offset.
        /// </summary>
        private readonly IReadOnlyList<(string, bool)> columnCollection;
        private readonly IReadOnlyList<BLBase> reportDataObjects;
        private readonly IMoneyExportFormatter formatProvider;
        private readonly IExportDataConverterFactory valueFactory;
        private readonly IReadOnlyDictionary<string, PropDescWrapper> propertyDescriptors;
        private readonly IObjectPropertiesDescriptor objectPropertiesDescriptor;

        /// <summary>
        /// The explicit FormatProvider cast throws when the provider is some other type than
        /// IMoneyExportFormatter, and the worksheet is completely filled before the constructor
        /// returns.
        /// </summary>
        private CustomExportHelper(IReadOnlyList<GridColumn> columns, BaseReportGridViewModel viewModel, bool isNormalGrid = true, IExportDataConverterFactory valueFactory = null) {
            reportDataObjects = viewModel.GetObjects();
            propertyDescriptors = viewModel.ReportDescriptorsDictionary;
            objectPropertiesDescriptor = viewModel.ObjectPropertiesDescriptor;
            columnCollection = columns
                .OrderBy(column => column.VisibleIndex)
                .Select(column => (column.FieldName, column.Visible))
                .ToList();
            formatProvider = (IMoneyExportFormatter)viewModel.FormatProvider;
            this.isNormalGrid = isNormalGrid;
            this.valueFactory = valueFactory ?? new ExportDataConverterFactory();
            spreadsheet = new SpreadsheetControl();
            Init();
        }
        
        /// <summary>
        /// This works like the other constructor, but objects, descriptors, columns and formatter
        /// all come from a report column view.
        /// </summary>
        private CustomExportHelper(BaseReportColumnView reportColumnView, bool isNormalGrid = true, IExportDataConverterFactory valueFactory = null) {
            reportDataObjects = reportColumnView.GetObjects();
            propertyDescriptors = reportColumnView.PropertyDescriptors;
            objectPropertiesDescriptor = reportColumnView.ObjectPropertiesDescriptor;
            columnCollection = reportColumnView.Columns
                .OrderBy(column => column.VisibleIndex)
                .Select(column => (column.FieldName, column.Visible))
                .ToList();
            formatProvider = (IMoneyExportFormatter)reportColumnView.FormatProvider;
            this.isNormalGrid = isNormalGrid;
            this.valueFactory = valueFactory ?? new ExportDataConverterFactory();
            spreadsheet = new SpreadsheetControl();
            Init();
        }

        public static void ExportToXls(IReadOnlyList<GridColumn> columns, BaseReportGridViewModel viewModel, string fileName, bool isNormalGrid = true, IExportDataConverterFactory valueFactory = null) {
            new CustomExportHelper(columns, viewModel, isNormalGrid, valueFactory).ExportToXls(fileName);
        }

        public static void ExportToXls(BaseReportColumnView reportColumnView, string fileName, bool isNormalGrid = true, IExportDataConverterFactory valueFactory = null) {
            new CustomExportHelper(reportColumnView, isNormalGrid, valueFactory).ExportToXls(fileName);
        }

        /// <summary>
        /// Saves the file first, then shows a Yes/No dialog; only the exact answer Yes passes the
        /// file name to Process.Start.
        /// </summary>
        private void ExportToXls(string fileName) {
            spreadsheet.SaveDocument(fileName, DevExpress.Spreadsheet.DocumentFormat.Xls);
            var dialog = MessageDialog.Show(
                "Data was exported. Do you want to open it?",
                "Open Export",
                MessageBoxIcon.Question,
                false,
                new[] { "Yes", "No" }
            );
            if (dialog == "Yes") {
                Process.Start(fileName);
            }
        }

        private void Init() {
            // With no rows the sheet stays empty, so the saved file gets no captions, no filter
            // and no currency header.
            if (!reportDataObjects.Any()) return;
            
            Worksheet worksheet = spreadsheet.ActiveWorksheet;
            // Converting money values adds codes to settings.CurrencyCodes during the loop, and
            // CreateCurrencyHeader reads them afterwards.
            var settings = new MoneyExportSettings(reportDataObjects, propertyDescriptors.Values.ToList(), formatProvider);
            // A single report currency reserves two top rows, in both layouts, for the Currency
            // line that is written at row 0.
            int headerOffset = settings.IsSingleReportCurrency ? 2 : 0;
            // Maps a column's list index to its sheet position: it drops by one for each hidden
            // column and grows by caption count minus one. For example, with A hidden, B having
            // three captions, and C: B gets -1 and fills 0 to 2, the offset becomes 1, and C lands
            // at 3.
            int localOffset = 0;
            for (int i = 0; i < columnCollection.Count; i++) {
                var columnInfo = columnCollection[i];
                if (!columnInfo.Item2) {
                    localOffset--;
                    continue;
                };
                // The indexer throws KeyNotFoundException when a visible column's field has no
                // report descriptor.
                var propertyDesc = propertyDescriptors[columnInfo.Item1];
                var propertyServers = reportDataObjects.Select(reportDataObject => reportDataObject.Server).Distinct().ToList();
                // The null-conditional leaves propertyDescriptor null when there is no object
                // descriptor; GetValue, GetValueDescription and the progress lookup then yield
                // null.
                var propertyDescriptor = objectPropertiesDescriptor?.GetPropertyDescriptor(columnInfo.Item1);
                var captions = ExportCaptionsFactory.CreateCaptions(propertyDesc, propertyDescriptor, settings, propertyServers);
                // Each caption takes its own cell, starting at the field's first position, so one
                // field can span several columns, or several rows when transposed.
                for (int j = 0; j < captions.Count; j++) {
                    var captionCell = GetCaptionCell(worksheet, i, localOffset, j, headerOffset);
                    SetCellValue(captionCell, captions[j]);
                    captionCell.Font.Bold = true;
                }
                var innerType = propertyDesc.GetInnerProperty();
                var valueConverter = valueFactory.CreateConverter(innerType, propertyDescriptor, settings);
                for (int dataRowIndex = 0; dataRowIndex < reportDataObjects.Count; dataRowIndex++) {
                    var reportDataObject = reportDataObjects[dataRowIndex];
                    var value = propertyDesc.GetValue(reportDataObject);
                    var exportDatas = new List<ExportData>();
                    if (value != null && valueConverter != null) {
                        // IReportValue wrappers are unwrapped before conversion; a null value or a
                        // missing converter leaves the list empty.
                        exportDatas.AddRange(valueConverter.GetData(value is IReportValue reportValue ? reportValue.Value : value));
                    }
                    // For non-money values that have a value formatter, the first converted cell
                    // is replaced by the formatter's prepared string; money keeps its numeric
                    // amount.
                    if (exportDatas.Any() && !typeof(IMoney).IsAssignableFrom(innerType))
                    {
                        if (((IValuePropertyFormatter<object>)propertyDescriptor?.ValueFormatter) != null) 
                        {
                            string val = GetValue(propertyDescriptor, value, reportDataObject);
                            exportDatas[0] = new ExportData { Value = val };
                        }
                    }
                    // Progress and description cells are appended after the converter's cells, and
                    // blank ones are dropped.
                    exportDatas.AddRange(GetFormatterExportData(propertyDescriptor, value, reportDataObject));
                    // offset picks the cell within this field's span, so the converter's second
                    // cell lands right after the first.
                    for (int offset = 0; offset < exportDatas.Count; offset++) {
                        var cell = GetWorksheetCell(worksheet, dataRowIndex, i, localOffset, offset, headerOffset);
                        var exportData = exportDatas[offset];
                        SetCellValue(cell, exportData.Value);
                    }
                }
                // Each style formats a whole sheet column, or a whole row when transposed,
                // starting at the field's first position.
                var exportStyles = ExportStylesFactory.CreateStyles(propertyDesc, propertyDescriptor);
                for (int stylesIndex = 0; stylesIndex < exportStyles.Count; stylesIndex++) {
                    var cell = GetWorksheetRecordRange(worksheet, i, localOffset, stylesIndex, headerOffset);
                    SetCellStyle(cell, exportStyles[stylesIndex]);
                }
                // Shifts the later fields by the extra cells this field's captions took.
                localOffset += captions.Count - 1;
            }
            if (isNormalGrid) CreateAutoFilterForAllColumns(worksheet, headerOffset);
            if (settings.IsSingleReportCurrency) CreateCurrencyHeader(worksheet, settings.CurrencyCodes);
            AutoFitAllColumns(worksheet);
        }

        /// <summary>
        /// Returns zero, one or two cells; the row object is passed through as the context for the
        /// description lookup.
        /// </summary>
        private static IReadOnlyList<ExportData> GetFormatterExportData(IPropertyDescriptor propertyDescriptor, object objValue, object context) {
            // Order matters: progress first, description second, matching the caption order.
            var objectToExport = new List<object> { propertyDescriptor?.GetProgress(objValue), GetValueDescription(propertyDescriptor, objValue, context) };
            return objectToExport
                .Where(CheckFormattedValue)
                .Select(value => new ExportData { Value = value })
                .ToList();
        }

        private static bool CheckFormattedValue(object value) {
            if (value is string strValue) return !string.IsNullOrWhiteSpace(strValue);
            return value != null;
        }

        private static string GetValueDescription(IPropertyDescriptor propertyDescriptor, object value, object context) {
            if (propertyDescriptor == null) return null;
            return BaseExportDataConverter.PrepareString(propertyDescriptor.GetValueDescription(value, context), propertyDescriptor);
        }

        private static string GetValue(IPropertyDescriptor propertyDescriptor, object value, object context) {
            if (propertyDescriptor == null) return null;
            return BaseExportDataConverter.PrepareString(propertyDescriptor.GetValue(value, context), propertyDescriptor);
        }

        /// <summary>
        /// Null data leaves the cell untouched; any value whose text contains a newline turns on
        /// text wrapping.
        /// </summary>
        private static void SetCellValue(CellRange worksheetCell, object data) {
            if (data == null) return;
            worksheetCell.SetValue(data);
            if (data.ToString().Contains("\n")) {
                worksheetCell.Style.Alignment.WrapText = true;
            }
        }

        /// <summary>
        /// A null or empty format leaves the existing number format in place, which is how the
        /// blank first progress style ends up applying nothing.
        /// </summary>
        private static void SetCellStyle(Formatting range, ExportStyle exportStyle) {
            if (!string.IsNullOrEmpty(exportStyle.Format)) {
                range.NumberFormat = exportStyle.Format;
            }
        }

        /// <summary>
        /// Row 0 gets the label in column A and the distinct codes, joined with commas, in column
        /// B.
        /// </summary>
        private static void CreateCurrencyHeader(Worksheet worksheet, IReadOnlyList<string> settingsCurrencyCodes) {
            worksheet.Cells[0, 0].SetValue("Currency:");
            worksheet.Cells[0, 1].SetValue(string.Join(", ", settingsCurrencyCodes.Distinct()));
        }

        /// <summary>
        /// Here globalOffset is Init's running offset and localOffset is the cell's index within
        /// the field. In the normal layout, with headerOffset 2, record 0 and a field starting at
        /// column 3, its second cell is row 0+1+2=3, column 4. When transposed, the field position
        /// plus headerOffset is the row and the record plus one is the column.
        /// </summary>
        private Cell GetWorksheetCell(Worksheet worksheet, int rowIndex, int columnIndex, int globalOffset, int localOffset, int headerOffset) {
            int row, col;
            if (isNormalGrid) {
                row = rowIndex + CAPTION_SHIFT + headerOffset;
                col = columnIndex + globalOffset + localOffset;
            } else {
                row = columnIndex + globalOffset + localOffset + headerOffset;
                col = rowIndex + CAPTION_SHIFT;
            }
            return worksheet.Cells[row, col];
        }

        /// <summary>
        /// The normal layout returns a whole sheet column, so headerOffset is not added; the
        /// transposed layout adds it to reach the field's row.
        /// </summary>
        private CellRange GetWorksheetRecordRange(Worksheet worksheet, int columnIndex, int globalOffset, int localOffset, int headerOffset) {
            int index = columnIndex + globalOffset + localOffset;
            if (isNormalGrid) {
                return worksheet.Columns[index];
            }
            index += headerOffset;
            return worksheet.Rows[index];
        }

        /// <summary>
        /// Captions go in row headerOffset across the columns, or down column 0 when the layout is
        /// transposed.
        /// </summary>
        private Cell GetCaptionCell(Worksheet worksheet, int columnIndex, int globalOffset, int captionIndex, int headerOffset) {
            int row, col;
            if (isNormalGrid) {
                row = headerOffset;
                col = columnIndex + globalOffset + captionIndex;
            } else {
                row = columnIndex + globalOffset + captionIndex + headerOffset;
                col = 0;
            }
            return worksheet.Cells[row, col];
        }

        private static void CreateAutoFilterForAllColumns(Worksheet worksheet, int headerOffset) {
            // The filter covers the printable range from the caption row, below any currency header rows.
            CellRange printableRange = worksheet.GetPrintableRange();
            worksheet.AutoFilter.Apply(worksheet.Range.FromLTRB(printableRange.LeftColumnIndex, headerOffset, printableRange.RightColumnIndex, printableRange.BottomRowIndex));
        }

        private static void AutoFitAllColumns(Worksheet worksheet) {
            worksheet.Columns.AutoFit(0, worksheet.Columns.LastUsedIndex);
        }
    }
}
