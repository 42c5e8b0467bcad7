/*
 * Turns a money value into its numeric amount, plus optional currency and pocket code cells, as
 * the shared export settings decide. It records each currency code it sees in those settings.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport {
    public sealed class ExportMoneyConverter : BaseExportDataConverter {
        private readonly MoneyExportSettings moneyExportSettings;
        
        public ExportMoneyConverter(IPropertyDescriptor propertyDescriptor, MoneyExportSettings settings) : base(propertyDescriptor) {
            moneyExportSettings = settings;
        }

        public override IReadOnlyList<ExportData> GetData(object objValue) {
            var money = (IMoney)objValue;
            var exportData = new ExportData { Value = money.Value };
            var exportDatas = new List<ExportData> { exportData };
            // Without a formatter, only the amount is exported and no currency code is recorded.
            if (moneyExportSettings.Formater == null) return exportDatas;
            string currencyCode = moneyExportSettings.Formater.FormatCurrencyCode(money);
            if (!moneyExportSettings.CurrencyCodes.Contains(currencyCode)) moneyExportSettings.CurrencyCodes.Add(currencyCode);
            // For example, with mixed currencies, no unique currency column and ShowPocket set,
            // one value yields three cells: amount, code and pocket.
            if (!moneyExportSettings.IsSingleReportCurrency && !moneyExportSettings.HasUniqueCurrencyColumn) exportDatas.Add(new ExportData { Value = currencyCode });
            if (moneyExportSettings.ShowPocket) exportDatas.Add(new ExportData { Value = moneyExportSettings.Formater.FormatPocketCode(money) });
            return exportDatas;
        }
    }
}
