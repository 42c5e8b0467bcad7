// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ComboBoxStyleSettings (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>How a WPF combo box looks: here, the text of its empty item.</summary>
    public class ComboBoxStyleSettings
    {
        public string EmptyItemText { get; set; }
    }
}
