// Stand-in for the DevExpress type DevExpress.Xpf.Core.TabControlSelectionChangingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.Xpf.Core
{
    /// <summary>A WPF tab control is about to show another tab; a handler may cancel.</summary>
    public class TabControlSelectionChangingEventArgs : CancelEventArgs
    {

        public object OldSelectedItem { get; set; }

    }
}
