/*
 * Turns a quick seat block type into tooltip text by filling the tooltip template with a word for
 * the kind of content the block holds. Also holds the code-behind of the attributes view, which
 * only loads its markup.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View
{
    public class AttributesTooltipConverter : IValueConverter
    {

        /// <summary>
        /// Format template with a {0} slot for the content word; Convert throws
        /// ArgumentNullException while it is null, empty or whitespace.
        /// </summary>
        protected string tooltip;

        /// <summary>
        /// Null input throws ArgumentNullException, and any value that is not a QuickSeatBlockType
        /// throws TorsatraException; the template is checked only after the value. For example, a
        /// template of "Filter {0}" with PokerBoostWizard gives "Filter boost".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            QuickSeatBlockType quickSeatBlockType;
            if (value is QuickSeatBlockType)
                quickSeatBlockType = (QuickSeatBlockType)value;
            else
                throw new TorsatraException($"Unsupported type: {value.GetType()}");

            if (string.IsNullOrWhiteSpace(tooltip))
                throw new ArgumentNullException(nameof(tooltip));

            var gameType = GetQuickSeatBlockTypeText(quickSeatBlockType);

            return string.Format(tooltip, gameType);
        }

        /// <summary>
        /// Groups block types into tables, boost, tournaments or windfalls; any type not listed
        /// here throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetQuickSeatBlockTypeText(QuickSeatBlockType quickSeatBlockType)
        {
            switch (quickSeatBlockType)
            {
                case QuickSeatBlockType.PokerTablesWizard:
                case QuickSeatBlockType.ChineseTablesWizard:
                case QuickSeatBlockType.RummyTablesWizard:
                case QuickSeatBlockType.TableList:
                case QuickSeatBlockType.ChineseTablesSmartTile:
                case QuickSeatBlockType.PokerTablesSmartTile:
                case QuickSeatBlockType.RummyTablesSmartTile:
                    return "tables";
                case QuickSeatBlockType.PokerBoostWizard:
                case QuickSeatBlockType.PokerBoostSmartTile:
                    return "boost";
                case QuickSeatBlockType.TournamentList:
                    return "tournaments";
                case QuickSeatBlockType.WindfallList:
                case QuickSeatBlockType.WindfallsSmartTile:
                    return "windfalls";
                default:
                    throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
            }
        }

        /// <summary>
        /// Conversion is one-way, so bindings that use this converter must not write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    public partial class AttributesView : UserControl
    {
        public AttributesView()
        {
            InitializeComponent();
        }
    }
}
