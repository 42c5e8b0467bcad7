/*
 * Wraps a DevExpress ComboBoxEdit and exposes a bindable NullText dependency property; each change
 * of it replaces the edit's StyleSettings with new ComboBoxStyleSettings whose EmptyItemText is
 * that text.
 */
using System.Windows;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    public partial class ComboBoxView {
        
        public string NullText
        {
            get => (string)GetValue(NullTextProperty);
            set => SetValue(NullTextProperty, value);
        }

        /// <summary>
        /// The metadata gives no default, so NullText starts null and the callback runs only once a
        /// different value is set.
        /// </summary>
        public static readonly DependencyProperty NullTextProperty = DependencyProperty.Register(nameof(NullText), typeof(string), typeof(ComboBoxView), new FrameworkPropertyMetadata(OnNullTextPropertyChanged));

        public ComboBoxView() {
            InitializeComponent();
        }

        private static void OnNullTextPropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            ComboBoxView comboBoxView = (ComboBoxView)depObj;
            // A new settings object replaces the old one, so any other style setting on the edit
            // is dropped.
            comboBoxView.ComboBoxEdit.StyleSettings = new ComboBoxStyleSettings { EmptyItemText = comboBoxView.NullText };
        }
    }
}
