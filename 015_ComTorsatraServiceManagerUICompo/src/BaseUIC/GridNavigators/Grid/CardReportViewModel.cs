using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid
{
    /// <summary>
    /// Клас вью-модели для отчетов в виде карточек <see cref="CardReportViewModel" />.
    /// </summary>
    public class CardReportViewModel : GridReportViewModel
    {
        /// <summary>
        /// Конструктор класса <see cref="CardReportViewModel" />.
        /// </summary>
        /// <param name="reportData">Данные отчета.</param>
        /// <param name="reportGrid">Грид отображения отчета.</param>
        public CardReportViewModel([NotNull] ReportData reportData,
                                   [NotNull] CardReportGrid reportGrid) : base(reportData, reportGrid)
        {
            reportGrid.SetViewModel(this);

        }

        /// <summary>
        /// Every object on a card row must implement IReportObject, or the cast throws; a row
        /// without an object throws a NullReferenceException.
        /// </summary>
        public string GetCardCaption(int row)
        {
            IReportObject reportObject = (IReportObject)GetObject(row);
            return reportObject.GetCaption();
        }
    }
}
