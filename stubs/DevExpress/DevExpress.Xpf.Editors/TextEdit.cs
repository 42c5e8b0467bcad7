// Stand-in for the DevExpress type DevExpress.Xpf.Editors.TextEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor.</summary>
    public class TextEdit : TextEditBase
    {

        /// <summary>
        /// Mask, MaskType, MaskUseAsDisplayFormat and DisplayFormatString are only stored in this
        /// stub, and CustomDisplayText is never raised, so no text is masked or formatted, unlike
        /// DevExpress, which applies them to the shown text.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MaskProperty =
            System.Windows.DependencyProperty.Register(nameof(Mask), typeof(string), typeof(TextEdit));

        public static readonly System.Windows.DependencyProperty MaskTypeProperty =
            System.Windows.DependencyProperty.Register(nameof(MaskType), typeof(MaskType), typeof(TextEdit));

        public static readonly System.Windows.DependencyProperty MaskUseAsDisplayFormatProperty =
            System.Windows.DependencyProperty.Register(nameof(MaskUseAsDisplayFormat), typeof(bool), typeof(TextEdit));

        public static readonly System.Windows.DependencyProperty DisplayFormatStringProperty =
            System.Windows.DependencyProperty.Register(nameof(DisplayFormatString), typeof(string), typeof(TextEdit));

        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public MaskType MaskType
        {
            get { return (MaskType)GetValue(MaskTypeProperty); }
            set { SetValue(MaskTypeProperty, value); }
        }

        public bool MaskUseAsDisplayFormat
        {
            get { return (bool)GetValue(MaskUseAsDisplayFormatProperty); }
            set { SetValue(MaskUseAsDisplayFormatProperty, value); }
        }

        public string DisplayFormatString
        {
            get { return (string)GetValue(DisplayFormatStringProperty); }
            set { SetValue(DisplayFormatStringProperty, value); }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText;
    }
}
