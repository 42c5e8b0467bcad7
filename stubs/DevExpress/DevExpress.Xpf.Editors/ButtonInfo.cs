// Stand-in for the DevExpress type DevExpress.Xpf.Editors.ButtonInfo (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    /// <summary>A button of a WPF button editor: its glyph or content and its command.</summary>
    public class ButtonInfo : ButtonInfoBase
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(ButtonInfo));

        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(object), typeof(ButtonInfo));

        public GlyphKind GlyphKind { get; set; }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public event RoutedEventHandler Click;
    }
}
