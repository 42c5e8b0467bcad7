// Stand-in for the DevExpress type DevExpress.Xpf.Core.RecordDragDropData (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Core
{
    /// <summary>The rows dragged from a WPF grid.</summary>
    public class RecordDragDropData
    {
        public RecordDragDropData(object[] records)
        {
            Records = records;
        }

        public object[] Records { get; }
    }
}
