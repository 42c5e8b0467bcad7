/*
 * Edits a tournament's general texts, a caption and description per language, plus its tags when
 * the tag feature is on. Load builds one language model per bean language, sorted by a comparer
 * keyed on the default language. Init, Save and OnNameChanged all work on that list, so Load must
 * run first. Every language model reports name edits back here, and the shared HasName flag it
 * receives decides whether an empty-name error shows.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General
{
	using System.Collections.ObjectModel;
	using Com.Torsatra.ServiceManager.Reports.Common.Languages;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
	using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;
	using System.Linq;
	using System;

    internal class GeneralViewModel : BaseTournamentSettingViewModel
    {
        private bool tagsVisible;
        /// <summary>
        /// Built in Load from the default language code and reused by Init to re-sort the list.
        /// </summary>
        private LocalizedTextComparer comparer;
		private ObservableCollection<LocalizedParametersViewModel> localizedTextViewModels;
        private LocalizedTextViewModel selectedLocalizedTextViewModel;

        public GeneralViewModel()
        {
            TokenViewModel = new TokenViewModel();
        }

		public TokenViewModel TokenViewModel { get; }

		public ObservableCollection<LocalizedParametersViewModel> LocalizedTextViewModels
        {
            get { return localizedTextViewModels; }
            private set { SetPropertyValue(ref localizedTextViewModels, value); }
        }

        public LocalizedTextViewModel SelectedLocalizedTextViewModel
        {
            get { return selectedLocalizedTextViewModel; }
            set { SetPropertyValue(ref selectedLocalizedTextViewModel, value); }
        }

        public bool TagsVisible
        {
            get { return tagsVisible; }
            set { SetPropertyValue(ref tagsVisible, value); }
        }

        public void SetTags(TournamentSettingData tournamentSettingData)
        {
            if (bean.TagsFeatureEnabled)
            {
                TokenViewModel.SetTags(tournamentSettingData.UsedTags);
            }
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            TagsVisible = bean.TagsFeatureEnabled;
            TokenViewModel.IsReadOnly = IsReadOnly;
            comparer = new LocalizedTextComparer(bean.DefaultLanguageCode);
            // Each model gets OnNameChanged as its callback and the read-only state already set by
            // base.Load.
            LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(bean.Languages
                .Select(language => new LocalizedParametersViewModel(language) { NameChanged = OnNameChanged, IsReadOnly = IsReadOnly })
                .OrderBy(model => model, comparer)
                .ToList());
            // First throws when the bean has no languages.
            SelectedLocalizedTextViewModel = LocalizedTextViewModels.First();
        }

        public override void SetDefault()
        {
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            foreach (var model in localizedTextViewModels)
            {
                // A language with no matching caption or description gets null.
                model.Name = tournamentSetting.Captions.FirstOrDefault(text =>
                    text.LanguageCode.Equals(model.LanguageCode))?.Text;
                model.Text = tournamentSetting.Descriptions.FirstOrDefault(text =>
                    text.LanguageCode.Equals(model.LanguageCode))?.Text;
            }

            // Re-sorts once the texts are filled, replacing the collection instead of reordering
            // it in place.
            LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(localizedTextViewModels.OrderBy(model => model, comparer));
            var notNullCaptionModel = localizedTextViewModels.FirstOrDefault(model => !string.IsNullOrEmpty(model.Name));
            // If no language has a caption, the selection made in Load stays.
            if (notNullCaptionModel != null)
            {
                SelectedLocalizedTextViewModel = notNullCaptionModel;
            }

            if (TagsVisible)
            {
                TokenViewModel.SelectedTags = tournamentSetting.Tags?.ToList();
            }
        }

        public override void Save()
        {
            foreach (var model in LocalizedTextViewModels)
            {
                // Every language is written, including those with a null or empty name or text.
                tournamentSetting.SetCaption(model.LanguageCode, model.Name);
                tournamentSetting.SetDescription(model.LanguageCode, model.Text);
            }

            if (TagsVisible)
            {
                tournamentSetting.Tags = TokenViewModel.SelectedTags?.ToList();
            }
        }

        private void OnNameChanged()
        {
            // Example: with names that are empty, spaces only and empty, hasName is false and
            // every model gets HasName false, so each one shows the empty-name error. Typing a
            // name in any one language sets it true for all.
            bool hasName = localizedTextViewModels
                .Any(model => !string.IsNullOrEmpty(model.Name?.Trim()));

            foreach (var model in LocalizedTextViewModels)
            {
                model.HasName = hasName;
            }
        }
    }
}
