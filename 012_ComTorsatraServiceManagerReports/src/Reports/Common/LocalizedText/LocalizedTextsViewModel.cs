/*
 * Keeps one LocalizedTextViewModel per language, in a collection ordered by a comparer built
 * around the default language. Load must run first: it creates the comparer, sets IsReadOnly on
 * this object and on each item, builds the items and picks the default-language item. SetTexts
 * then fills each item's Text from the matching strings and replaces the collection with a sorted
 * copy holding the same item objects.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
    /// <summary>
    /// Not thread-safe.
    /// </summary>
    internal class LocalizedTextsViewModel : BaseViewModel
    {
        #region private fields

        private LocalizedTextComparer comparer;
        private ObservableCollection<LocalizedTextViewModel> localizedTextViewModels;
        private LocalizedTextViewModel defaultLanguageLocalizedTextViewModel;

        #endregion

        #region methods

        /// <summary>
        /// The comparer and the item list are rebuilt on every call, so calling Load again drops
        /// the earlier items and their texts.
        /// </summary>
        public void Load(IDictionary<LanguageCode, Language> langs, LanguageCode defaultLang, bool isReadOnly)
        {
            comparer = new LocalizedTextComparer(defaultLang);

            IsReadOnly = isReadOnly;

            LocalizedTextViewModels = new ObservableCollection<LocalizedTextViewModel>(
                langs.Select(pair => new LocalizedTextViewModel(pair.Value) { IsReadOnly = isReadOnly }).ToList());

            // SingleOrDefault gives null when no item has the default code, and throws if more
            // than one item has it.
            DefaultLanguageLocalizedTextViewModel = LocalizedTextViewModels
                .SingleOrDefault(textViewModel => textViewModel.LanguageCode.Equals(defaultLang));
        }

        /// <summary>
        /// Needs Load to have run, since localizedTextViewModels and comparer are null until then.
        /// </summary>
        public void SetTexts(ICollection<BLLocalizedString> localizedStrings)
        {
            foreach (var model in localizedTextViewModels)
            {
                // A language with no matching string gets null text; if several strings share a
                // language code, the first one wins.
                model.Text = localizedStrings
                    .FirstOrDefault(text => text.LanguageCode.Equals(model.LanguageCode))?.Text;
            }

            // Sorting produces a new collection instead of reordering the existing one in place.
            LocalizedTextViewModels = new ObservableCollection<LocalizedTextViewModel>(
                localizedTextViewModels.OrderBy(model => model, comparer));
        }

        #endregion

        #region properties
  
        public ObservableCollection<LocalizedTextViewModel> LocalizedTextViewModels
        {
            get => localizedTextViewModels;
            private set => SetPropertyValue(ref localizedTextViewModels, value);
        }

        public LocalizedTextViewModel DefaultLanguageLocalizedTextViewModel
        {
            get => defaultLanguageLocalizedTextViewModel;
            set => SetPropertyValue(ref defaultLanguageLocalizedTextViewModel, value);
        }
        
        #endregion
    }
}
