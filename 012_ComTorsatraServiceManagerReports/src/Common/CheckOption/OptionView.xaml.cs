/*
 * Code-behind for an option view that adds two dependency properties, OptionContent and
 * IsReadOnly, so a parent can bind content and a read-only flag into the XAML layout.
 */
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    public partial class OptionView
    {
        public OptionView()
        {
            InitializeComponent();
        }

        public object OptionContent
        {
            get => GetValue(OptionContentProperty);
            set => SetValue(OptionContentProperty, value);
        }

        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

        /// <summary>
        /// Accepts any object and registers with empty metadata, so the default is null.
        /// </summary>
        public static readonly DependencyProperty OptionContentProperty = DependencyProperty.Register(nameof(OptionContent), typeof(object), typeof(OptionView), new PropertyMetadata());

        /// <summary>
        /// Registered without metadata, so IsReadOnly defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(OptionView));
    }
}
