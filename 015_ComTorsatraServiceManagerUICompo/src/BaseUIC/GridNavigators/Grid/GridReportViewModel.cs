/*
 * Connects a ReportData table to a ReportGrid so the report navigator can treat grid rows as
 * business objects. The constructor gives the report data to the grid. Init builds the format
 * table and then gives the grid its DataTable. AddData and ClearData change the data first and
 * then push the new table, or null, to the grid. A row handle becomes an object by taking the
 * grid's DataRow and asking the report data for the object behind it. Selection, the full object
 * list, links, cell edits and values all go through that lookup.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid
{
    /// <summary>
    /// Базовый клас вью-моделей для отчетов, отображаемых в виде гридов <see cref="GridReportViewModel" />.
    /// </summary>
    public abstract class GridReportViewModel : MultiObjectsReportViewModel
    {
        private readonly ReportData reportData;
        private readonly ReportGrid reportGrid;
        /// <summary>
        /// Row handles kept by SaveSelectedRows until SetSelectedRows writes them back to the grid;
        /// null means nothing is waiting to be restored.
        /// </summary>
        private List<int> selectedRows;

        /// <summary>
        /// Конструктор класса <see cref="GridReportViewModel" />.
        /// </summary>
        /// <param name="reportGrid">Грид отображения отчета.</param>
        /// <param name="reportData">Данные отчета.</param>
        protected GridReportViewModel([NotNull] ReportData reportData,
                                      [NotNull] ReportGrid reportGrid)
            : base(reportData)
        {
            this.reportGrid = reportGrid;
            this.reportData = reportData;

            // The grid gets the report data in the constructor, so it already has it when Init
            // later passes the DataTable.
            reportGrid.SetReportData(reportData);
        }

        public override void ApplyData()
        {
            reportData.ApplyData();
        }

        public override void Init()
        {
            reportData.InitFormatTable();

            reportGrid.Init(reportData.DataTable);
        }

        public override void AddData(IReadOnlyList<BLBase> objects)
        {
            reportData.AddObjects(objects);

            reportGrid.UpdateData(reportData.DataTable);
        }

        public override bool IsFilled => reportData.IsFillTable;

        public override void ClearData()
        {
            reportData.ClearData();

            // The grid is updated with null rather than with the cleared table.
            reportGrid.UpdateData(null);
        }

        public override void Clear()
        {
            // ReSharper disable once RedundantCheckBeforeAssignment
            if (selectedRows != null) selectedRows = null;
            reportData.Clear();
        }

        /// <summary>
        /// Метод получения объекта по хендлу строки.
        /// </summary>
        /// <param name="rowHandle">Хендл строки.</param>
        /// <returns>Объект на строке.</returns>
        public BLBase GetObject(int? rowHandle)
        {
            // A null handle, or a handle whose grid row has no DataRow, yields null instead of
            // throwing; callers check or filter for null.
            if (rowHandle == null) return null;
            DataRow row = reportGrid.GetDataRow(rowHandle.Value);
            if (row == null) return null;
            return reportData.GetObject(row);
        }

        private void SetSelectedRows()
        {
            // Nothing is written when no selection was saved. After a restore the saved list is
            // dropped, so it is applied only once.
            if (selectedRows == null || !selectedRows.Any()) return;
         
            reportGrid.SelectedRows = selectedRows;
         
            selectedRows = null;
         }
                  
        private void SaveSelectedRows()
        {
            IReadOnlyList<int> tempSelectedRows = reportGrid.SelectedRows;
            // An empty grid selection leaves any earlier saved list in place instead of
            // overwriting it with nothing.
            if (tempSelectedRows == null || !tempSelectedRows.Any()) return;
            selectedRows = tempSelectedRows.ToList();
        }

      
        public override IReadOnlyList<BLBase> SelectedObjects
        {
            get
            {
                // This local list comes from GetSelectedRows and is separate from the selectedRows
                // field, which it hides inside this getter.
                var selectedRows = reportGrid.GetSelectedRows();
                if (selectedRows == null) return new List<BLBase>();
                // Rows that map to no object are dropped, so the result can be shorter than the
                // grid selection. With no selection the result is an empty list, not null.
                return selectedRows
                    .Select(rowHandle => GetObject(rowHandle))
                    .Where(obj => obj != null)  // Фильтруем null значения
                    .ToList();
            }
        }

        public override IReadOnlyList<BLBase> GetObjects()
        {
            // Visits handles 0 to RowCount-1 and skips rows without an object; for example, 5 rows
            // where one has no object give a list of 4.
            int rowCount = reportGrid.RowCount;
            List<BLBase> res = new List<BLBase>(rowCount);

            for (int row = 0; row < rowCount; row++)
            {
                BLBase obj = GetObject(row);
                if(obj != null) res.Add(obj);
            }

            return res;
        }

        public bool IsLinkField([NotNull] string fieldName, int row)
        {
            BLBase obj = GetObject(row);
            // The row is looked up before fieldName is checked. The result is false when the name
            // is null or the row has no object.
            return fieldName != null && obj != null && IsLinkField(fieldName, obj);
        }

        public void OpenLink([NotNull] string fieldName, int row)
        {
            OpenLink(fieldName, GetObject(row));
        }

        public void OnCellValueChanging(string fieldName, int row, object value)
        {
            // Only the column named Selection reacts. The new value must be a bool and the row
            // must map to an object before OnChangeSelection runs.
            if (fieldName != "Selection") return;

            BLBase obj = GetObject(row);
            if (value is bool flag && obj != null) OnChangeSelection(flag, obj);
        }

        public object GetValue([NotNull] string field, int row)
        {
            // The row's object is passed on as it is, including null when the row maps to no
            // object.
            PropDescWrapper desc = GetPropDescWrapper(field);
            BLBase obj = GetObject(row);
            return desc.GetValue(obj);
        }
    }
}
