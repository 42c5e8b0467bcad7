// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarItem (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Xpf.Bars
{
    /// <summary>An item of a bar or menu: content, a command and the <see cref="ItemClick"/> event.</summary>
    public class BarItem : FrameworkContentElement, IBarItem, IControllerAction
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(object), typeof(BarItem));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BarItem));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(BarItem));

        public static readonly DependencyProperty CommandTargetProperty =
            DependencyProperty.Register(nameof(CommandTarget), typeof(IInputElement), typeof(BarItem));

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(BarItem), new PropertyMetadata(true));

        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register(nameof(Glyph), typeof(System.Windows.Media.ImageSource), typeof(BarItem));

        public System.Windows.Media.ImageSource Glyph
        {
            get { return (System.Windows.Media.ImageSource)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises <see cref="ItemClick"/> and runs the command.</summary>
        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            // This stub runs the command with CommandParameter only and never uses CommandTarget.
            // The DevExpress item, as a WPF command source, executes a routed command on its
            // CommandTarget when one is set.
            if (Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }
    }
}
