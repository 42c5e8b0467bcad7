/*
 * Code-behind for a view that uses a RichEditControl as a plain-text HTML source editor. Its
 * services are replaced so that paste inserts only clipboard text and HTML syntax highlighting
 * applies. The Text dependency property and the control's text are kept in step in both
 * directions, and isTextChanged keeps a change coming from the control from being written back
 * into it.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraRichEdit.Services;
using Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source.Commands;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source
{
    public partial class SourceHtmlEditorView : UserControl
    {
        /// <summary>
        /// Each change of the property runs OnTextPropertyChanged, which copies the new value into
        /// the control unless the change came from the control.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
            typeof(string), typeof(SourceHtmlEditorView),
            new FrameworkPropertyMetadata(OnTextPropertyChanged));
        public static readonly DependencyProperty ReadOnlyProperty = DependencyProperty.Register(
            "ReadOnly", typeof(bool), typeof(SourceHtmlEditorView));

        /// <summary>
        /// True except while OnRichEditControlContentChanged is copying the control's text into
        /// Text.
        /// </summary>
        private bool isTextChanged = true;

        #region Methods
        public SourceHtmlEditorView()
        {
            InitializeComponent();
            RichEditControl.ApplyTemplate();
            RegisterServices();
        }

        /// <summary>
        /// Reads the current factory before replacing it, so the wrapper passes every non-paste
        /// command on to the control's own factory.
        /// </summary>
        private void RegisterServices()
        {
            var service = RichEditControl.GetService<IRichEditCommandFactoryService>();
            CustomRichEditCommandFactoryService newService = new CustomRichEditCommandFactoryService(service, RichEditControl);
            RichEditControl.ReplaceService<IRichEditCommandFactoryService>(newService);
            RichEditControl.ReplaceService<ISyntaxHighlightService>(new HtmlSyntaxHighlightService(RichEditControl));
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool ReadOnly
        {
            get => (bool)GetValue(ReadOnlyProperty);
            set => SetValue(ReadOnlyProperty, value);
        }

        private string HtmlEditorText
        {
            get => RichEditControl.Text;
            set => RichEditControl.Text = value;
        }

        /// <summary>
        /// Clearing the flag around the assignment stops OnTextPropertyChanged from writing the
        /// same text back into the control.
        /// </summary>
        private void OnRichEditControlContentChanged(object sender, System.EventArgs e)
        {
            isTextChanged = false;
            Text = HtmlEditorText;
            isTextChanged = true;
        }

        private static SourceHtmlEditorView GetHtmlEditorView(DependencyObject depObj) => (SourceHtmlEditorView)depObj;
        private static void OnTextPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            SourceHtmlEditorView htmlEditorView = GetHtmlEditorView(depObj);
            if (htmlEditorView.isTextChanged)
            {
                htmlEditorView.HtmlEditorText = htmlEditorView.Text;
            }
        }

        #endregion
    }
}
