// Stand-in for the DevExpress type DevExpress.Mvvm.Xpf.CellValueChangedArgs (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm.Xpf
{
    /// <summary>A cell's value changed.</summary>
    public class CellValueChangedArgs
    {
        public object Item { get; set; }

        public string FieldName { get; set; }

        public object Value { get; set; }

        public object OldValue { get; set; }
    }
}
