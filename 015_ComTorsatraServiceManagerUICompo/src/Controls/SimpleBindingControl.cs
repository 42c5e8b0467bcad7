/*
 * Extends ComboBox with two bindable properties. EditValueMember mirrors SelectedItem in both
 * directions, and DisplayMemberTemplate is copied into ItemTemplate whenever it is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Controls
{
    /// <summary>
    /// A drop-down list whose chosen item is bound through EditValueMember and whose items are
    /// drawn with DisplayMemberTemplate.
    /// </summary>
    public class SimpleBindingControl : ComboBox
    {
        /// <summary>
        /// Binds two-way by default, so a plain binding in markup writes the user's choice back to
        /// the source. Its change callback moves the new value into SelectedItem.
        /// </summary>
        public static readonly DependencyProperty EditValueMemberProperty =
            DependencyProperty.Register(nameof(EditValueMember), typeof(object), typeof(SimpleBindingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((SimpleBindingControl)d).SelectedItem = e.NewValue));

        public static readonly DependencyProperty DisplayMemberTemplateProperty =
            DependencyProperty.Register(nameof(DisplayMemberTemplate), typeof(DataTemplate), typeof(SimpleBindingControl),
                new PropertyMetadata(null, (d, e) => ((SimpleBindingControl)d).ItemTemplate = (DataTemplate)e.NewValue));

        public object EditValueMember
        {
            get => GetValue(EditValueMemberProperty);
            set => SetValue(EditValueMemberProperty, value);
        }

        public DataTemplate DisplayMemberTemplate
        {
            get => (DataTemplate)GetValue(DisplayMemberTemplateProperty);
            set => SetValue(DisplayMemberTemplateProperty, value);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Runs after the base raises SelectionChanged and copies the chosen item back.
            // Together with the callback above, this keeps EditValueMember and SelectedItem equal
            // whichever side changes first.
            EditValueMember = SelectedItem;
        }
    }
}
