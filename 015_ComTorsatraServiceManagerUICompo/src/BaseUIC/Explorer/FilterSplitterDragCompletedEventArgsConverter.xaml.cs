/*
 * Turns a finished splitter drag into the new height of the first row of the grid that contains
 * the splitter.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Mvvm.UI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Explorer
{
    public class
        FilterSplitterDragCompletedEventArgsConverter : EventArgsConverterBase<DragCompletedEventArgs>
    {
        protected override object Convert(object sender, DragCompletedEventArgs args)
        {
            // Requires the splitter's parent to be a Grid with at least one row. Example: a row
            // height of 200 dragged by -250 gives 0, not -50, and dragged by +30 gives 230.
            RowDefinition rowDefinition = ((Grid)((GridSplitter)sender).Parent).RowDefinitions.First();
            double origHeight = rowDefinition.ActualHeight;
            origHeight += args.VerticalChange;
            if (origHeight < 0)
                origHeight = 0;

            return origHeight;
        }
    }
}
