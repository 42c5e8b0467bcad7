// Stand-in for the DevExpress type DevExpress.LookAndFeel.UserLookAndFeel (not served here), written from the callers in this tree: called members only.

namespace DevExpress.LookAndFeel
{
    /// <summary>The look of the WinForms controls; <see cref="Default"/> is the application's.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        /// <summary>The controls here draw in the system's look, whatever the skin.</summary>
        public void SetSkinStyle(string skinName)
        {
        }

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
