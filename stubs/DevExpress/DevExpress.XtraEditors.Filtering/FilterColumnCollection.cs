// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.FilterColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>The columns of a filter control, found by field name or property.</summary>
    public class FilterColumnCollection : List<FilterColumn>, IBoundPropertyCollection
    {
        public FilterColumn this[string fieldName] => this.FirstOrDefault(column => column.FieldName == fieldName);

        public FilterColumn this[OperandProperty property] => this[property.PropertyName];

        IBoundProperty IBoundPropertyCollection.this[string name] => this[name];
    }
}
