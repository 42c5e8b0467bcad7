// Stand-in for the DevExpress type DevExpress.Xpf.Grid.DataControlDetailDescriptor (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>A detail showing a grid bound to a property of the master row.</summary>
    public class DataControlDetailDescriptor : DetailDescriptorBase
    {
        public DataControlBase DataControl { get; set; }

        public string ItemsSourcePath { get; set; }
    }
}
