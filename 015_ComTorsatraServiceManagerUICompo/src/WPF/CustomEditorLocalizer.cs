/*
 * Editor localizer that keeps the base string table but replaces the editors' null-value
 * placeholder text with the application's resource string.
 */
using DevExpress.Xpf.Editors;
using Com.Torsatra.ServiceManager.UIComponents.Properties;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public class CustomEditorLocalizer : EditorLocalizer
    {
        protected override void PopulateStringTable()
        {
            base.PopulateStringTable();
            AddString(EditorStringId.NullText, Resources.NULL_TEXT);
        }
    }
}
