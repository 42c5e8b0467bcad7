// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ButtonEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor with buttons.</summary>
    public class ButtonEdit : TextEdit
    {

        public static readonly System.Windows.DependencyProperty AllowDefaultButtonProperty =
            System.Windows.DependencyProperty.Register(nameof(AllowDefaultButton), typeof(bool?), typeof(ButtonEdit));

        public bool? AllowDefaultButton
        {
            get { return (bool?)GetValue(AllowDefaultButtonProperty); }
            set { SetValue(AllowDefaultButtonProperty, value); }
        }

        public ButtonInfoCollection Buttons { get; } = new ButtonInfoCollection();
    }
}
