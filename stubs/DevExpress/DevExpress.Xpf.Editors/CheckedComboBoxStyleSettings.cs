// Stand-in for the DevExpress type DevExpress.Xpf.Editors.CheckedComboBoxStyleSettings (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors
{
    /// <summary>A combo box whose items are checked: several can be chosen at once.</summary>
    public class CheckedComboBoxStyleSettings : ComboBoxStyleSettings
    {
    }
}
