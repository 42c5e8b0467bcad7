// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.FilterControl (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>The WPF filter editor (compile-only stand-in).</summary>
    public class FilterControl : Control
    {
        public static readonly DependencyProperty FilterCriteriaProperty =
            DependencyProperty.Register(nameof(FilterCriteria), typeof(CriteriaOperator), typeof(FilterControl));

        public static readonly DependencyProperty FilterColumnsProperty =
            DependencyProperty.Register(nameof(FilterColumns), typeof(IEnumerable<FilterColumn>), typeof(FilterControl));

        public CriteriaOperator FilterCriteria
        {
            get { return (CriteriaOperator)GetValue(FilterCriteriaProperty); }
            set { SetValue(FilterCriteriaProperty, value); }
        }

        public CriteriaOperator ActualFilterCriteria => FilterCriteria;

        public IEnumerable<FilterColumn> FilterColumns
        {
            get { return (IEnumerable<FilterColumn>)GetValue(FilterColumnsProperty); }
            set { SetValue(FilterColumnsProperty, value); }
        }

        public IGroupNode RootNode { get; protected set; }

        public FilterColumn GetColumnByFieldName(string fieldName)
        {
            return FilterColumns?.FirstOrDefault(column => column.FieldName == fieldName);
        }

        protected virtual INodesFactory CreateNodesFactory()
        {
            return new FilterControlNodesFactory();
        }
    }
}
