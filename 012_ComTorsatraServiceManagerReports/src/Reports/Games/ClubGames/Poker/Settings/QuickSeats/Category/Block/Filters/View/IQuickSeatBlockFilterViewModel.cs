/*
 * Filter view model for a quick seat block with a block type, a tag list and a selected tag. Init
 * takes quick seat init data, SetData takes tags from a list call result, a filter can be loaded
 * or saved, SetDefault resets, and it implements ICopyState over its own type.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View
{
    internal interface IQuickSeatBlockFilterViewModel : ICopyState<IQuickSeatBlockFilterViewModel>
    {
        QuickSeatBlockType QuickSeatBlockType { get; set; }
        ObservableCollection<string> Tags { get; set; }
        string SelectedTag { get; set; }
        void SetData(ListCallResult<string> tags);
        void SetQuickSeatBlockFilter(QuickSeatBlockFilter filter);
        void Save(QuickSeatBlockFilter filter);
        void Init(QuickSeatInitData quickSeatInitData);
        void SetDefault();
    }
}
