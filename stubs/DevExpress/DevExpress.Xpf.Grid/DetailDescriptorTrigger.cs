// Stand-in for the DevExpress type DevExpress.Xpf.Grid.DetailDescriptorTrigger (not served here), written from the callers in this tree: called members only.
using System.Windows.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Chooses a detail when the binding gives the value.</summary>
    public class DetailDescriptorTrigger
    {
        public DetailDescriptorBase DetailDescriptor { get; set; }

        public BindingBase Binding { get; set; }

        public object Value { get; set; }
    }
}
