/*
 * Code-behind for a range view that exposes an EditorStyle property. The property is declared to
 * affect measure, so assigning a new style triggers a new layout pass.
 */
using System.Windows;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Range
{
    /// <summary>
    /// Interaction logic for RangeView.xaml
    /// </summary>
    public partial class RangeView
    {
        public static readonly DependencyProperty EditorStyleProperty = DependencyProperty.Register(nameof(EditorStyle), typeof(Style), typeof(RangeView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public RangeView()
        {
            InitializeComponent();
        }

        public Style EditorStyle
        {
            get => (Style)GetValue(EditorStyleProperty);
            set => SetValue(EditorStyleProperty, value);
        }
    }
}
