/*
 * Shared base for the filter view models of quick seat blocks. T is the filter model and V the
 * concrete view model type, so the explicit IQuickSeatBlockFilterViewModel members can cast their
 * arguments and forward to typed protected virtuals. It owns the tag list, the selected tag and an
 * attribute view model. It loads these from a filter, copies them from another view model and
 * saves them back into a filter, and subclasses extend each step for their own fields.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Attribute;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View
{
    internal abstract class QuickSeatBlockFilterViewModel<T, V> : BaseViewModel, IQuickSeatBlockFilterViewModel
        where T : QuickSeatBlockFilter where V : QuickSeatBlockFilterViewModel<T, V>
    {
        private readonly ServerFormatProvider provider;
        protected readonly QuickSeatGamesService quickSeatGamesService;
        private QuickSeatBlockType quickSeatBlockType;
        private ObservableCollection<string> tags;
        private string selectedTag;

        protected QuickSeatBlockFilterViewModel(QuickSeatGamesService quickSeatGamesService, ServerFormatProvider provider)
        {
            this.quickSeatGamesService = quickSeatGamesService;
            this.provider = provider;
            Tags = new ObservableCollection<string>();
            AttributeViewModel = new AttributeViewModel(quickSeatGamesService);
        }

        public QuickSeatBlockType QuickSeatBlockType { get => quickSeatBlockType; set => SetPropertyValue(ref quickSeatBlockType, value); }
        public ObservableCollection<string> Tags { get => tags; set => SetPropertyValue(ref tags, value); }

        public string SelectedTag { get => selectedTag; set => SetPropertyValue(ref selectedTag, value); }

        public AttributeViewModel AttributeViewModel { get; }
        public abstract void Init(QuickSeatInitData quickSeatInitData);


        /// <summary>
        /// Adds every tag of a loaded result to the existing collection; a result that is not
        /// loaded leaves Tags as it is.
        /// </summary>
        public void SetData(ListCallResult<string> tags)
        {
            if (tags.IsLoaded)
            {
                foreach (var tag in tags.Value)
                {
                    Tags.Add(tag);
                }
            }
        }

        public abstract void SetDefault();


        /// <summary>
        /// Casts to T, so passing a filter of another type throws InvalidCastException; the same
        /// holds for V in CopyState and for T in Save.
        /// </summary>
        void IQuickSeatBlockFilterViewModel.SetQuickSeatBlockFilter(QuickSeatBlockFilter filter)
        {
            SetQuickSeatBlockFilter((T)filter);
        }


        void ICopyState<IQuickSeatBlockFilterViewModel>.CopyState(IQuickSeatBlockFilterViewModel filterViewModel)
        {
            CopyState((V)filterViewModel);
        }

        void IQuickSeatBlockFilterViewModel.Save(QuickSeatBlockFilter filter)
        {
            Save((T)filter);
        }

        /// <summary>
        /// Reads Tag and Attributes from the filter; Save below writes them back through the
        /// matching setters, so the two must change together.
        /// </summary>
        protected virtual void SetQuickSeatBlockFilter(T filter)
        {
            SelectedTag = filter.Tag;
            AttributeViewModel.SetSelectedAttributes(filter.Attributes);
        }

        protected virtual void Save(T filter)
        {
            filter.Tag = SelectedTag;
            filter.SetAttributes(AttributeViewModel.GetAttributes());
        }

        protected virtual void CopyState(V filterViewModel)
        {
            SelectedTag = filterViewModel.SelectedTag;
            AttributeViewModel.CopyState(filterViewModel.AttributeViewModel);
        }

        /// <summary>
        /// Money format for a pocket type and wallet, taken from the shared format provider.
        /// </summary>
        protected IMoneyFormat GetFormat(PocketType? pocketType, BizLogic.BLBaseGUID wallet)
        {
            return provider.GetWalletFormat(pocketType, wallet);
        }
    }
}
