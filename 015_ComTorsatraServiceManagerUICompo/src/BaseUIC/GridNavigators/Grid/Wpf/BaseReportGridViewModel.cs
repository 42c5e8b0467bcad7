/*
 * Turns report business objects into grid rows the view can bind to. Each row is an ExpandoObject
 * that keeps its source object under a fixed key, a status value, and one entry per report
 * descriptor, holding either a formatted object or a converted value. Init builds one column per
 * descriptor, AddData builds Rows, and ApplyData rewrites the existing rows from the objects they
 * hold. The grid's selection comes back through commands and is copied into the selected list
 * before the base hook runs. GetObjects reads VisibleRows, which the view sets. A column named
 * "Selection" also enables a per-cell selection command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Xpf;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
    public abstract class BaseReportGridViewModel : MultiObjectsReportViewModel, IActionsMenuReportViewModel
    {
        /// <summary>
        /// Key under which every row stores its source object; GetReportObject reads it back, so
        /// only rows built through SetRow can be resolved.
        /// </summary>
        private const string ObjectKey = "object";
        /// <summary>
        /// Changed only by OnRowsSelected and exposed read-only through SelectedObjects.
        /// </summary>
        private readonly List<BLBase> selectedObjects;
        private ObservableCollection<object> visibleRows;
        private bool selectionEnabled;
        /// <summary>
        /// Stays null until Init meets a column named "Selection".
        /// </summary>
        private ICommand selectionChangedCommand;
        private ObservableCollection<ExpandoObject> rows;

        protected BaseReportGridViewModel(BaseReportData reportData) : base(reportData)
        {
            this.selectedObjects = new List<BLBase>();

            this.Columns = new ObservableCollection<ColumnViewModel>();
            this.ToolItems = new ObservableCollection<BaseToolItemViewModel>();

            this.RowsSelectedCommand = new DelegateCommand<IList>(this.OnRowsSelected);
            this.HyperLinkClickCommand = new DelegateCommand<GridCellRow>(this.OnHyperLinkClick);
            this.CallDefaultActionCommand = new DelegateCommand(this.CallDefaultAction);
            this.OpenExplorerCommand = new DelegateCommand(this.OpenExplorer);
        }

        public ICommand RowsSelectedCommand { get; }

        public ICommand HyperLinkClickCommand { get; }

        public ICommand CallDefaultActionCommand { get; }

        public ICommand OpenExplorerCommand { get; }

        public ICommand SelectionChangedCommand => this.selectionChangedCommand;

        public ObservableCollection<ColumnViewModel> Columns { get; }

        public ObservableCollection<ExpandoObject> Rows
        {
            get { return this.rows; }
            private set { this.SetPropertyValue(ref this.rows, value); }
        }

        public ObservableCollection<object> VisibleRows
        {
            get { return this.visibleRows; }
            set { this.SetPropertyValue(ref this.visibleRows, value); }
        }

        public ObservableCollection<BaseToolItemViewModel> ToolItems { get; }

        public bool SelectionEnabled
        {
            get { return this.selectionEnabled; }
            private set { this.SetPropertyValue(ref this.selectionEnabled, value); }
        }

        public void SetToolItems(IReadOnlyList<BaseToolItemViewModel> toolItems)
        {
            this.ToolItems.Clear();
            foreach (BaseToolItemViewModel toolItem in toolItems)
            {
                this.ToolItems.Add(toolItem);
            }
        }

        /// <summary>
        /// Views the row as a dictionary and casts the stored entry, so a row without the key, or
        /// with a non-BLBase under it, throws.
        /// </summary>
        public static BLBase GetReportObject(ExpandoObject row)
        {
            return (BLBase) ((IDictionary<string, object>) row)[ObjectKey];
        }

        private static IReadOnlyList<BLBase> GetReportObjects(IList rows)
        {
            return rows.Cast<ExpandoObject>().Select(GetReportObject).ToList();
        }

        public override IReadOnlyList<BLBase> GetObjects()
        {
            // The view has not yet reported visible rows, so an empty list is returned rather than
            // all Rows.
            if (this.VisibleRows == null)
            {
                return new List<BLBase>();
            }
            return GetReportObjects(this.VisibleRows);
        }

        public override IReadOnlyList<BLBase> SelectedObjects => this.selectedObjects;

        public IObjectPropertiesDescriptor ObjectPropertiesDescriptor => this.ReportData.ObjectPropertiesDescriptor;

        public bool EnableCopyAndExportData => this.ReportData.EnableCopyAndExportData;

        public IReadOnlyList<PropDescWrapper> ReportDescriptors => this.ReportData.ReportDescriptors;

        public IFormatProvider FormatProvider => this.ReportData.FormatProvider;

        /// <summary>
        /// False when there is no descriptor, so a missing descriptor never throws here.
        /// </summary>
        public bool HighlightEvenBand => !Object.ReferenceEquals(this.ObjectPropertiesDescriptor, null) && this.ObjectPropertiesDescriptor.HighlightEvenBand;

        private void OnRowsSelected(IList list)
        {
            // The whole list is replaced rather than appended to, so SelectedObjects always
            // mirrors the grid's current selection before the base hook is told.
            IReadOnlyList<BLBase> selections = GetReportObjects(list);
            this.selectedObjects.Clear();
            foreach (var selection in selections)
            {
                this.selectedObjects.Add(selection);
            }
            base.OnAfterSelectedObject();
        }

        private void OnHyperLinkClick(GridCellRow gridCellRow)
        {
            var reportObject = GetReportObject(gridCellRow.Object);
            this.OpenLink(gridCellRow.Field, reportObject);
        }

        private void OnSelectionChanged(CellValueChangedArgs args)
        {
            BLBase blBase = GetReportObject((ExpandoObject) args.Item);
            // The cell value is cast to bool, so this command suits only a boolean selection
            // column.
            bool value = (bool) args.Value;
            OnChangeSelection(value, blBase);
        }

        /// <summary>
        /// Columns are appended in descriptor order; only Clear empties them.
        /// </summary>
        public override void Init()
        {
            foreach (var descWrapper in this.ReportDescriptors)
            {
                this.Columns.Add(GetColumn(descWrapper));
            }
        }

        protected ColumnViewModel GetColumn(PropDescWrapper propDescWrapper)
        {
            var column = new ColumnViewModel(propDescWrapper, this.GetPropertyDescriptor(propDescWrapper.Name), ReportData.Servers, FormatProvider);
            this.Init(column, propDescWrapper);
            return column;
        }

        protected virtual void Init(ColumnViewModel columnViewModel, PropDescWrapper propDescWrapper)
        {
            // Matched by column name; any column with this name turns on selection and wires the
            // cell-change command.
            if (columnViewModel.Name == "Selection")
            {
                this.selectionChangedCommand = new DelegateCommand<CellValueChangedArgs>(this.OnSelectionChanged);
                this.SelectionEnabled = true;
            }
        }

        public override void AddData(IReadOnlyList<BLBase> objects)
        {
            // A new collection replaces the old one, so the Rows setter raises one change
            // notification rather than one per added row.
            this.Rows = new ObservableCollection<ExpandoObject>(objects.Select(CreateRow));
        }

        private ExpandoObject CreateRow(BLBase obj)
        {
            var row = new ExpandoObject();
            this.SetRow(row, obj);
            return row;
        }

        /// <summary>
        /// Used both for new rows and, from ApplyData, to overwrite keys in existing rows; the
        /// object key is written first so the row stays resolvable.
        /// </summary>
        private void SetRow(IDictionary<string, object> row, BLBase obj)
        {
            row[ObjectKey] = obj;
            
            row["StatusState"] = obj.StatusState;

            foreach (PropDescWrapper propDescWrapper in this.ReportDescriptors)
            {
                this.SetValue(row, propDescWrapper, obj);
            }
        }

        private void SetValue(IDictionary<string, object> row, PropDescWrapper propDescWrapper, BLBase obj)
        {
            // With a formatter, the value becomes its formatted text (FormatNull when the value is
            // null), HTML properties have their tags stripped, and CreateFormattedObject pairs the
            // original value with the text; without one, ConvertValue handles it.
            object value = propDescWrapper.GetValue(obj);
            var propertyDescriptor = this.GetPropertyDescriptor(propDescWrapper.Name);
            IValuePropertyFormatter<object> valuePropertyFormatter = propertyDescriptor?.ValueFormatter;
            if (valuePropertyFormatter != null)
            {
                object text = value != null ? valuePropertyFormatter.Format(value, obj) : valuePropertyFormatter.FormatNull(obj);
                if (propertyDescriptor.IsHtml)
                {
                    if (text is string htmlString)
                    {
                        text = HTMLTools.CutAllTags(htmlString);
                    }
                }
                value = FormattedObjectUtils.CreateFormattedObject(propDescWrapper.PropertyType, value, text);
            }
            else
            {
                value = this.ConvertValue(propDescWrapper, value);
            }
            this.SetValue(row, propDescWrapper.Name, value);
        }

        /// <summary>
        /// Override point for subclasses that need to store or transform a field differently.
        /// </summary>
        protected virtual void SetValue(IDictionary<string, object> row, string fieldName, object value)
        {
            row[fieldName] = value;
        }

        private object ConvertValue(PropDescWrapper propDescWrapper, object value)
        {
            if (value is DateTime tmpValue)
            {
                // A DateTime with zero ticks (the default date) becomes null, so the cell is empty
                // instead of showing the year-one date.
                if (tmpValue.Ticks == 0)
                {
                    return null;
                }
            }

            return this.ReportData.ConvertValue(propDescWrapper, value);
        }

        /// <summary>
        /// True only when Rows exists and holds at least one row.
        /// </summary>
        public override bool IsFilled => this.Rows is {Count: > 0};

        public override void ApplyData()
        {
            if (this.Rows == null)
            {
                return;
            }
            // The same ExpandoObject instances are kept and refreshed in place from their stored
            // objects, so the grid's references to them stay valid.
            foreach (ExpandoObject row in this.Rows)
            {
                var obj = GetReportObject(row);
                this.SetRow(row, obj);
            }
        }

        public override void ClearData()
        {
            // The collection is emptied before being dropped, so IsFilled turns false and
            // ApplyData returns early until AddData runs again.
            this.Rows?.Clear();
            this.Rows = null;
        }

        public override void Clear()
        {
            this.ClearData();

            this.Columns.Clear();
        }
    }
}
