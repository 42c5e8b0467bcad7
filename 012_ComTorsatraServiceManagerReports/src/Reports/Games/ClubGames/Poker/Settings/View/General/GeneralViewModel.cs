/*
 * General section of a poker table group: localized names and tags. Names are built once for the
 * given languages and default language code. Tag handling is active only if the tags feature was
 * enabled at construction. SetPreset fills the tag choices, SetSettings loads names and selected
 * tags, and Save writes back only the tags.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.Text.View;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;

using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General
{
    internal class GeneralViewModel : BasePokerTableGroupViewModel
    {
        private bool tagsVisible;

        public GeneralViewModel(IReadOnlyList<Language> languages, LanguageCode defaultLanguageCode, TableGroupFeatureManagerService featureManagerService)
        {
            Names = new MultiLanguageTextViewModel();
            Names.AddLocalizedContent(languages, defaultLanguageCode);

            TokenViewModel = new TokenViewModel();

            TagsVisible = featureManagerService.TagsFeatureEnabled;
        }

        public MultiLanguageTextViewModel Names { get; }
        public TokenViewModel TokenViewModel { get; }

        public bool TagsVisible
        {
            get => tagsVisible;
            set => SetPropertyValue(ref tagsVisible, value, nameof(TagsVisible));
        }

        public override void SetPreset(PokerTableGroupPresets presets)
        {
            // Tag choices are loaded only when the preset result reports IsLoaded; otherwise the
            // token list keeps what it had.
            var tagsResult = presets.Tags;
            if (tagsResult.IsLoaded)
                LoadUsedTags(tagsResult.Value);
        }

        public override void SetDefault()
        {
            
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // Null names leave the current text unchanged.
            if (pokerTableGroupSetting.Names != null)
            {
                Names.SetContent(pokerTableGroupSetting.Names);
            }

            // When tags are hidden, the setting's selected tags are not loaded.
            if (TagsVisible)
            {
                TokenViewModel.SelectedTags = pokerTableGroupSetting.Tags.ToList();
            }
        }

        public override void SetViewMode()
        {
            IsReadOnly = true;
            TokenViewModel.IsReadOnly = true;
        }

        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // A missing selection is saved as an empty list, so SetTags receives an empty list
            // here rather than null.
            var tags = TokenViewModel.SelectedTags ?? new List<string>();
            pokerTableGroupSetting.SetTags(tags);
        }

        private void LoadUsedTags(IReadOnlyList<string> tags)
        {
            TokenViewModel.SetTags(tags);
        }
    }
}
