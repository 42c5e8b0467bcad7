// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Settings.CheckEditSettings (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Settings of a WPF check editor.</summary>
    public class CheckEditSettings : BaseEditSettings
    {
        public override IBaseEdit CreateEditor()
        {
            return new CheckEdit();
        }
    }
}
