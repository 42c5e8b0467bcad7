// Stand-in for the DevExpress type DevExpress.XtraEditors.FilterControl (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Filtering;
using System;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors
{
    /// <summary>Edits a filter over its columns.</summary>
    public class FilterControl : Control
    {
        public FilterColumnCollection FilterColumns { get; } = new FilterColumnCollection();

        public IDXMenuManager MenuManager { get; set; }

        private CriteriaOperator filterCriteria;
        private WinFilterTreeNodeModel model;

        /// <summary>The filter shown: set, it raises <see cref="FilterChanged"/> for a rebuilt tree.</summary>
        public CriteriaOperator FilterCriteria
        {
            get { return filterCriteria; }
            set
            {
                filterCriteria = value;
                FilterChanged?.Invoke(this, new FilterChangedEventArgs(FilterChangedAction.RebuildWholeTree, null));
            }
        }

        /// <summary>The filter as text.</summary>
        public string FilterString => CriteriaOperator.ToString(filterCriteria);

        /// <summary>Whether the columns are offered sorted by caption.</summary>
        public bool SortFilterColumns { get; set; } = true;

        /// <summary>The model, made on first use by <see cref="CreateModel"/>.</summary>
        public WinFilterTreeNodeModel Model => model ?? (model = CreateModel());

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event FilterChangedEventHandler FilterChanged;

        public event ShowValueEditorEventHandler BeforeShowValueEditor;

        protected virtual WinFilterTreeNodeModel CreateModel()
        {
            return new WinFilterTreeNodeModel(this);
        }

        /// <summary>Takes a new set of columns (sorted by caption when asked) and the menu manager.</summary>
        public void SetFilterColumnsCollection(FilterColumnCollection columns, IDXMenuManager menuManager)
        {
            FilterColumns.Clear();
            FilterColumns.AddRange(SortFilterColumns ? System.Linq.Enumerable.OrderBy(columns, c => c.ColumnCaption) : (System.Collections.Generic.IEnumerable<FilterColumn>)columns);
            MenuManager = menuManager;
        }
    }
}
