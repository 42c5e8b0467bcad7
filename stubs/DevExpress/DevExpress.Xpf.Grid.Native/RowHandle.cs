// Stand-in for the DevExpress type DevExpress.Xpf.Grid.Native.RowHandle (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid.Native
{
    /// <summary>A row handle as an object.</summary>
    public class RowHandle
    {
        public RowHandle(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }
}
