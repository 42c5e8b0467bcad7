// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.DateEditSettings (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of a WPF date editor.</summary>
    public class DateEditSettings : TextEditSettings
    {
        public override IBaseEdit CreateEditor(bool assignEditorSettings, Helpers.IDefaultEditorViewInfo defaultViewInfo, EditorOptimizationMode optimizationMode)
        {
            var editor = new DateEdit();
            if (assignEditorSettings) AssignToEditCore(editor);
            return editor;
        }
    }
}
