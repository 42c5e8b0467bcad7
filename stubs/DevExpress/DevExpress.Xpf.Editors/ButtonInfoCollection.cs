// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ButtonInfoCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Editors
{
    /// <summary>The buttons of a WPF button editor.</summary>
    public class ButtonInfoCollection : ObservableCollection<ButtonInfoBase>
    {
    }
}
