// Stand-in for the WpfAnimatedGif type WpfAnimatedGif.ImageBehavior (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Media;

namespace WpfAnimatedGif
{
    /// <summary>Carries the attached <c>AnimatedSource</c> property that shows an animated image in an Image element.</summary>
    public static class ImageBehavior
    {
        public static readonly DependencyProperty AnimatedSourceProperty =
            DependencyProperty.RegisterAttached("AnimatedSource", typeof(ImageSource), typeof(ImageBehavior));

        public static ImageSource GetAnimatedSource(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(AnimatedSourceProperty);
        }

        public static void SetAnimatedSource(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(AnimatedSourceProperty, value);
        }
    }
}
