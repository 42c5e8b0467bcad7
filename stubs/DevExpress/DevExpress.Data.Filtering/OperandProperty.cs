// Stand-in for the DevExpress type DevExpress.Data.Filtering.OperandProperty (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>A reference to a property (a column) in a filter, written [Name].</summary>
    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty()
        {
        }

        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        public override string ToString()
        {
            return "[" + PropertyName + "]";
        }

        public override bool Equals(object obj)
        {
            return obj is OperandProperty other && other.PropertyName == PropertyName;
        }

        public override int GetHashCode()
        {
            return PropertyName?.GetHashCode() ?? 0;
        }
    }
}
