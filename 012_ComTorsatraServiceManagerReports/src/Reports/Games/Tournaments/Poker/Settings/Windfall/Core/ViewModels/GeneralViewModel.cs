/*
 * Holds the general part of a poker windfall setting: one name/description row per language, the
 * selected row, and tags. Init must run before SetSettings, because it builds the rows and the
 * sort comparer that SetSettings relies on. SetSettings fills the rows from the setting's captions
 * and descriptions, re-sorts them, and loads tags only when the tag feature is on. Save writes
 * back only the tags. Editing a name in any row calls back here, so every row learns whether any
 * row has a name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;
internal class GeneralViewModel : BaseValidateViewModel
{
   /// <summary>
   /// Created in Init from the default language code and reused by SetSettings to keep the same row
   /// order.
   /// </summary>
   private LocalizedTextComparer comparer;
   private ObservableCollection<LocalizedParametersViewModel> localizedTextViewModels;
   private LocalizedTextViewModel selectedLocalizedTextViewModel;
   private bool tagsVisible;
   public GeneralViewModel()
   {
      TokenViewModel = new TokenViewModel();
   }

   public TokenViewModel TokenViewModel { get; }

   public ObservableCollection<LocalizedParametersViewModel> LocalizedTextViewModels
   {
      get => localizedTextViewModels;
      private set => SetPropertyValue(ref localizedTextViewModels, value);
   }

   public LocalizedTextViewModel SelectedLocalizedTextViewModel
   {
      get => selectedLocalizedTextViewModel;
      set => SetPropertyValue(ref selectedLocalizedTextViewModel, value);
   }

   public bool TagsVisible
   {
      get => tagsVisible;
      set => SetPropertyValue(ref tagsVisible, value);
   }


   public void Init(PokerWindfallSettingsBean bean)
   {
      // Read once here; SetSettings and Save both check this flag before touching tags.
      TagsVisible = bean.TagsFeatureEnabled;

      comparer = new LocalizedTextComparer(bean.DefaultLanguageCode);

      // Each language gets one row wired to OnNameChanged, and the current read-only state is
      // copied into it at creation time.
      LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(bean.Languages
         .Select(language => new LocalizedParametersViewModel(language)
         {
            NameChanged = OnNameChanged,
            IsReadOnly = IsReadOnly,
         }).OrderBy(model => model, comparer)
         .ToList());
      // Throws if the bean has no languages, so at least one language is required.
      SelectedLocalizedTextViewModel = LocalizedTextViewModels.First();
   }

   public void SetSettings(PokerWindfallSetting windfallSetting)
   {
      foreach (LocalizedParametersViewModel model in localizedTextViewModels)
      {
         // A language with no caption or description gets null; if a language code appears more
         // than once, the first match wins.
         model.Name = windfallSetting.Captions.FirstOrDefault(text => text.LanguageCode.Equals(model.LanguageCode))?.Text;
         model.Text = windfallSetting.Descriptions.FirstOrDefault(text => text.LanguageCode.Equals(model.LanguageCode))?.Text;
      }

      // A new collection is assigned rather than sorted in place, so the property change notifies
      // the view.
      LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(localizedTextViewModels.OrderBy(model => model, comparer)
         .ToList());

      // Selection moves to the first row with a name; if no row has one, the row picked in Init
      // stays selected.
      LocalizedParametersViewModel firstItem = localizedTextViewModels
         .FirstOrDefault(model => !string.IsNullOrEmpty(model.Name));
      if (firstItem != null)
      {
         SelectedLocalizedTextViewModel = firstItem;
      }

      if (TagsVisible)
      {
         TokenViewModel.SelectedTags = windfallSetting.Tags.ToList();
      }
   }

   public void Save(PokerWindfallSetting windfallSetting)
   {
      if (TagsVisible)
      {
         // A null tag selection is saved as an empty list instead of null.
         windfallSetting.Tags = TokenViewModel.SelectedTags?.ToList() ?? new List<string>();
      }
   }


   private void OnNameChanged()
   {
      // Names are trimmed first, so if the only names are "  " and null, every row gets HasName =
      // false.
      bool hasName = localizedTextViewModels.Any(model => !string.IsNullOrEmpty(model.Name?.Trim()));
      foreach (LocalizedParametersViewModel model in LocalizedTextViewModels)
      {
         model.HasName = hasName;
      }
   }


   public void SetViewMode()
   {
      // Also locks the tag editor, not only this view model.
      IsReadOnly = TokenViewModel.IsReadOnly = true;
   }
}
