// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ImageEdit (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A WPF image editor (compile-only stand-in).</summary>
    public class ImageEdit : BaseEdit
    {
        public static readonly DependencyProperty ShowMenuProperty =
            DependencyProperty.Register(nameof(ShowMenu), typeof(bool), typeof(ImageEdit), new PropertyMetadata(true));

        public static readonly DependencyProperty StretchProperty =
            DependencyProperty.Register(nameof(Stretch), typeof(Stretch), typeof(ImageEdit), new PropertyMetadata(Stretch.Uniform));

        public bool ShowMenu
        {
            get { return (bool)GetValue(ShowMenuProperty); }
            set { SetValue(ShowMenuProperty, value); }
        }

        public Stretch Stretch
        {
            get { return (Stretch)GetValue(StretchProperty); }
            set { SetValue(StretchProperty, value); }
        }
    }
}
