// Stand-in for the DevExpress type DevExpress.XtraEditors.ColorPick.Picker.ColorDialogOptions (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors.ColorPick.Picker
{
    /// <summary>What the colour dialog offers.</summary>
    public class ColorDialogOptions
    {
        public DevExpress.XtraEditors.ShowTabs ShowTabs { get; set; }

        public bool ShowMakeWebSafeButton { get; set; } = true;

        public bool AllowTransparency { get; set; } = true;
    }
}
