using Com.Torsatra.ServiceManager.BizLogic;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid
{
    /// <summary>
    /// Клас вью-модели для отчетов с расположением данных в таблице <see cref="LayoutReportViewModel" />.
    /// </summary>
    public class LayoutReportViewModel : GridReportViewModel
    {
        /// <summary>
        /// Конструктор класса <see cref="LayoutReportViewModel" />.
        /// </summary>
        /// <param name="reportData">Данные отчета.</param>
        /// <param name="reportGrid">Грид отображения отчета.</param>
        public LayoutReportViewModel([NotNull] LayoutReportData reportData,
                                     [NotNull] LayoutReportGrid reportGrid) : base(reportData, reportGrid)
        {
            reportGrid.SetViewModel(this);
        }

        /// <summary>
        /// Card caption text for a row: faced objects give their faces, all other objects give
        /// their server.
        /// </summary>
        public string GetServerName(int row)
        {
            BLBase obj = GetObject(row);
            if (obj is IFacedObject facedObject) return facedObject.GetFaces();
            // Throws if the row has no object, because GetObject returns null for a missing row.
            return obj.Server.ToString();
        }
    }
}
