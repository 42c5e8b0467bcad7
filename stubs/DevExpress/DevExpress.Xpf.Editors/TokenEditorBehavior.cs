// Stand-in for the DevExpress type DevExpress.Xpf.Editors.TokenEditorBehavior (not served here), written from the callers in this tree: called members only.
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Tells a token editor's owner before tokens are added or removed, so it may cancel.</summary>
    public class TokenEditorBehavior : Behavior<ComboBoxEdit>
    {
        public event System.EventHandler<TokensChangingEventArgs> TokensChanging;
    }
}
