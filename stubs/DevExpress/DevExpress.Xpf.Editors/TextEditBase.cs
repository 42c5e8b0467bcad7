// Stand-in for the DevExpress type DevExpress.Xpf.Editors.TextEditBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>Base of the text editors.</summary>
    public class TextEditBase : BaseEdit
    {

        public static readonly System.Windows.DependencyProperty TextProperty =
            System.Windows.DependencyProperty.Register(nameof(Text), typeof(string), typeof(TextEditBase));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public int SelectionStart { get; set; }

        public int SelectionLength { get; set; }
    
        /// <summary>Inserts the clipboard text at the caret (compile-only: WPF does not run here).</summary>
        public void Paste()
        {
        }

        public static readonly System.Windows.DependencyProperty MaxLengthProperty =
            System.Windows.DependencyProperty.Register(nameof(MaxLength), typeof(int), typeof(TextEditBase));

        /// <summary>The most characters the editor takes; 0 is no limit.</summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }
    }
}
