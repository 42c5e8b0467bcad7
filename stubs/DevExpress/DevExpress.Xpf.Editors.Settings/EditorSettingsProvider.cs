// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.EditorSettingsProvider (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Pairs editor types with their settings types.</summary>
    public class EditorSettingsProvider
    {
        public static EditorSettingsProvider Default { get; } = new EditorSettingsProvider();

        public void RegisterUserEditor(Type editorType, Type editorSettingsType, Func<IBaseEdit> createEditor, Func<BaseEditSettings> createEditorSettings)
        {
        }
    }
}
