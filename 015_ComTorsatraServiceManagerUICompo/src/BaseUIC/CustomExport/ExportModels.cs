/*
 * Turns report property values into export cells and column captions. Each converter derives from
 * BaseExportDataConverter and returns a list of ExportData for one value. That list is empty for
 * an empty date or an empty link, has one cell for booleans, dates and raw objects, and has two
 * cells for progress values. ExportCaptionsFactory builds the matching header names from the
 * property descriptor and a MoneyExportSettings that describes the report's currency layout.
 * FileHelper probes whether a file can be opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using DateTimeExtensions = Com.Torsatra.ServiceManager.Utils.DateTimeExtensions;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport
{
    public static class FileHelper
    {
        /// <summary>
        /// Returns the message of the exception thrown when opening the file with FileMode.Open, or
        /// null when the open succeeds. The stream is closed in the finally block either way, so a
        /// successful probe does not leave the file held open.
        /// </summary>
        public static string GetFileOpenErrorMessage(string filePath)
        {
            FileStream fileStream = null;
            try
            {
                fileStream = File.Open(filePath, FileMode.Open);
            }
            catch(Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }

            return null;
        }
    }

    /// <summary>
    /// Holds the descriptor for derived converters and provides the string cleanup that text-based
    /// cells use.
    /// </summary>
    public abstract class BaseExportDataConverter : IExportDataConverter
    {
        protected readonly IPropertyDescriptor propertyDescriptor;

        protected BaseExportDataConverter(IPropertyDescriptor propertyDescriptor)
        {
            this.propertyDescriptor = propertyDescriptor;
        }

        public abstract IReadOnlyList<ExportData> GetData(object objValue);

        protected string PrepareString(object objValue)
        {
            return PrepareString(objValue, this.propertyDescriptor);
        }

        /// <summary>
        /// Null yields an empty string. Carriage returns are removed and newlines kept, so "a\r\nb"
        /// becomes "a\nb". When the descriptor marks the property as HTML, the result is then
        /// passed through HTMLTools.CutAllTags; a null descriptor skips that step.
        /// </summary>
        public static string PrepareString(object objValue, IPropertyDescriptor propertyDescriptor)
        {
            if (objValue == null)
                return string.Empty;
            
            string value = objValue.ToString();
            if (!string.IsNullOrEmpty(value))
                value = value.Replace("\r", string.Empty);

            return propertyDescriptor != null && propertyDescriptor.IsHtml ? HTMLTools.CutAllTags(value) : value;
        }
    }

    public class MoneyExportSettings
    {
        /// <summary>
        /// Precondition: reportDataObjects must hold at least one item, because First() throws on
        /// an empty list. Only the runtime type of that first object is checked for
        /// ReportWithSingleCurrencyAttribute, and inherited attributes count.
        /// </summary>
        public MoneyExportSettings(IReadOnlyList<BLBase> reportDataObjects, IReadOnlyList<PropDescWrapper> propertyDescriptorCollection, IMoneyExportFormatter formatProvider)
        {
            Formater = formatProvider;
            var reportWithSingleCurrencyAttributes = reportDataObjects.First().GetType().GetCustomAttributes(typeof(ReportWithSingleCurrencyAttribute), true);
            IsSingleReportCurrency = reportWithSingleCurrencyAttributes.Any();
            
            HasUniqueCurrencyColumn = false;
            // Becomes true if any column is flagged IsSingleRecordCurrency; one flagged column is
            // enough.
            foreach (PropDescWrapper prop in propertyDescriptorCollection)
                HasUniqueCurrencyColumn |= prop.IsSingleRecordCurrency;

            // Starts empty; the property exposes this mutable list itself.
            CurrencyCodes = new List<string>();

            ShowPocket = false;
        }
        public bool IsSingleReportCurrency { get; }
        public bool HasUniqueCurrencyColumn { get; }
        public IMoneyExportFormatter Formater { get; }
        public List<string> CurrencyCodes { get; }
        public bool ShowPocket { get; }
    }

    public class ExportBooleanConverter : BaseExportDataConverter
    {
        public ExportBooleanConverter(IPropertyDescriptor propertyDescriptor) : base(propertyDescriptor)
        {
        }

        public override IReadOnlyList<ExportData> GetData(object objValue)
        {
            // objValue must be a boxed bool, because the unboxing cast throws on null or on any
            // other type. The cell holds the text "Checked" or "Unchecked".
            var value = (bool)objValue ? "Checked" : "Unchecked";
            return new List<ExportData> {new ExportData {Value = value}};
        }
    }

    public sealed class ExportDateTimeConverter : BaseExportDataConverter
    {
        public ExportDateTimeConverter(IPropertyDescriptor propertyDescriptor) : base(propertyDescriptor)
        {
        }

        public override IReadOnlyList<ExportData> GetData(object objValue)
        {
            DateTime value = (DateTime)objValue;
            // DateTime.MinValue is treated as "no date" and yields no cells. Any other value is
            // converted with TimeZoneManager.Instance.GetLocal and truncated with
            // TruncateToSeconds, and it stays a DateTime rather than text.
            return value == DateTime.MinValue
                ? new List<ExportData>()
                : new List<ExportData> { new ExportData { Value = TimeZoneManager.Instance.GetLocal(value).TruncateToSeconds() } };
        }
    }

    public static class ExportCaptionsFactory
    {
        /// <summary>
        /// The caption comes from the descriptor's GetDisplayText for the given servers. It falls
        /// back to the wrapper's DisplayName when the descriptor is null or returns null. Example:
        /// an IMoney column "Amount" in a multi-currency report with no single-record currency
        /// column gives ["Amount", "Amount currency"]. A column with a ValueDescriptionFormatter
        /// and no icon gets "Amount tooltip" appended last.
        /// </summary>
        public static List<string> CreateCaptions(PropDescWrapper property, IPropertyDescriptor propertyDescriptor,
            MoneyExportSettings settings, IReadOnlyList<IServer> servers)
        {
            string displayName = propertyDescriptor?.GetDisplayText(servers) ?? property.DisplayName;
            Type innerPropertyType = property.GetInnerProperty();
            List<string> exportCaptions = GetExportCaptions(displayName, innerPropertyType, propertyDescriptor, settings);
            if (propertyDescriptor == null)
                return exportCaptions;

            // An icon column already has its "state" caption and gets no tooltip caption, even
            // when a ValueDescriptionFormatter is set.
            if (propertyDescriptor.IconFormatter != null)
                return exportCaptions;

            if (propertyDescriptor.ValueDescriptionFormatter != null)
                exportCaptions.Add($"{displayName} tooltip");

            return exportCaptions;
        }

        private static List<string> GetExportCaptions(string displayName, Type type, IPropertyDescriptor propertyDescriptor,
            MoneyExportSettings moneyExportSettings)
        {
            var captions = new List<string> { displayName };
            string caption = GetCaption(type, propertyDescriptor, moneyExportSettings);
            
            if (caption != null)
            {
                string fullCaption = $"{displayName} {caption}";
                captions.Add(fullCaption);
            }

            return captions;
        }

        /// <summary>
        /// The checks run in order: icon beats progress, and both beat money. A null descriptor
        /// skips straight to the money check. Returns null when no second column applies.
        /// </summary>
        private static string GetCaption(Type type, IPropertyDescriptor propertyDescriptor, MoneyExportSettings moneyExportSettings)
        {
            if (propertyDescriptor != null)
            {
                if (propertyDescriptor.IconFormatter != null)
                    return "state";
                if (typeof(ProgressValue).IsAssignableFrom(type) || propertyDescriptor.ProgressValueFormatter != null)
                    return "progress";
            }
            
            if (typeof(IMoney).IsAssignableFrom(type))
            {
                // Only a report with neither a report-wide currency nor a per-record currency
                // column needs a separate currency column; otherwise "pocket" is considered.
                if (!moneyExportSettings.IsSingleReportCurrency && !moneyExportSettings.HasUniqueCurrencyColumn)
                    return "currency";

                bool isHasPocket = moneyExportSettings.ShowPocket;
                if (isHasPocket)
                    return "pocket";
            }
            
            return null;
        }
    }

    public sealed class ExportProgressValueConverter : BaseExportDataConverter
    {
        public ExportProgressValueConverter(IPropertyDescriptor propertyDescriptor) : base(propertyDescriptor)
        {
        }

        /// <summary>
        /// Emits two cells: the cleaned display string of the value first, then its Progress. This
        /// is the same order as the name caption followed by the "progress" caption.
        /// </summary>
        public override IReadOnlyList<ExportData> GetData(object objValue)
        {
            var progressValue = (ProgressValue)objValue;
            string prepareString = PrepareString(objValue);
            return new List<ExportData>
                {
                    new ExportData {Value = prepareString},
                    new ExportData {Value = progressValue.Progress}
                };
        }
    }

    public sealed class ExportLinkValueConverter : BaseExportDataConverter
    {
        private readonly Func<IPropertyDescriptor, MoneyExportSettings, Type, IExportDataConverter> func;
        private readonly MoneyExportSettings settings;

        public ExportLinkValueConverter(Func<IPropertyDescriptor, MoneyExportSettings, Type, IExportDataConverter> func,
            IPropertyDescriptor propertyDescriptor, MoneyExportSettings settings) : base(propertyDescriptor)
        {
            this.func = func;
            this.settings = settings;
        }

        /// <summary>
        /// Unwraps the link, and a null inner value exports no cells. Otherwise the factory picks a
        /// converter by the inner value's runtime type, using this converter's descriptor and
        /// settings, and that converter's output is returned unchanged.
        /// </summary>
        public override IReadOnlyList<ExportData> GetData(object objValue)
        {
            var linkValue = (LinkValue) objValue;
            if (linkValue.Value == null)
                return new List<ExportData>();
            
            IExportDataConverter converter = func(propertyDescriptor, settings ,linkValue.Value.GetType());
            return converter.GetData(linkValue.Value);
        }
    }

    public sealed class ExportObjectConverter : BaseExportDataConverter
    {
        public ExportObjectConverter(IPropertyDescriptor propertyDescriptor) : base(propertyDescriptor)
        {
        }
        /// <summary>
        /// Passes the value through as is, without PrepareString. No \r stripping or tag removal is
        /// applied, and null stays null.
        /// </summary>
        public override IReadOnlyList<ExportData> GetData(object objValue)
        {
            return new List<ExportData> { new ExportData { Value = objValue } };
        }
    }
}
