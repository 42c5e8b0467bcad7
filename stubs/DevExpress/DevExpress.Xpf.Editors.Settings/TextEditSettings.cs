// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.TextEditSettings (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Editors.Helpers;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of a WPF text editor.</summary>
    public class TextEditSettings : BaseEditSettings
    {
        public override IBaseEdit CreateEditor()
        {
            return CreateEditor(true, null, EditorOptimizationMode.Disabled);
        }

        public virtual IBaseEdit CreateEditor(bool assignEditorSettings, IDefaultEditorViewInfo defaultViewInfo, EditorOptimizationMode optimizationMode)
        {
            var editor = new TextEdit();
            if (assignEditorSettings) AssignToEditCore(editor);
            return editor;
        }

        protected virtual void AssignToEditCore(IBaseEdit edit)
        {
        }

        public string Mask { get; set; }

        public MaskType MaskType { get; set; }

        public int MaxLength { get; set; }

        public bool MaskUseAsDisplayFormat { get; set; }

        public bool AllowNullInput { get; set; } = true;
    }
}
