/*
 * Code-behind for a control that exposes FilterContent, an object dependency property through
 * which the parent supplies the filter content to show, plus a style property registered to affect
 * measure.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    /// <summary>
    /// Interaction logic for SelectableByPlayerFilterView.xaml
    /// </summary>
    public partial class SelectableByPlayerFilterView : UserControl
    {
        /// <summary>
        /// Registered without metadata, so it defaults to null and has no change callback.
        /// </summary>
        public static readonly DependencyProperty FilterContentProperty =
            DependencyProperty.Register(nameof(FilterContent), typeof(object), typeof(SelectableByPlayerFilterView));

        public object FilterContent
        {
            get => GetValue(FilterContentProperty);
            set => SetValue(FilterContentProperty, value);
        }

        public static readonly DependencyProperty FilterContentStyleProperty =
            DependencyProperty.Register(nameof(Style), typeof(Style), typeof(SelectableByPlayerFilterView),
             new FrameworkPropertyMetadata(default(Style), FrameworkPropertyMetadataOptions.AffectsMeasure));

        public SelectableByPlayerFilterView()
        {
            InitializeComponent();
        }
    }
}
