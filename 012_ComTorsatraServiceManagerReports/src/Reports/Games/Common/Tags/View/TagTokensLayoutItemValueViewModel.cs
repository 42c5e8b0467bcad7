/*
 * Binds a tag filter to a token picker. The repository's used tags fill the picker's choices. Init
 * copies a filter's tags into the picker's selection, and Update copies the selection back. Each
 * picker change is forwarded as a value-changed event. Load is awaited separately and returns
 * false when the tags could not be loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View
{
    internal class TagTokensLayoutItemValueViewModel : ValueLayoutItemValueViewModel<TagTokenFilter>, IAsyncLoadItemValueViewModel
    {
        private readonly UsedTagsRepository usedTagsRepository;

        public TagTokensLayoutItemValueViewModel(UsedTagsRepository usedTagsRepository)
        {
            this.usedTagsRepository = usedTagsRepository;
            TokenViewModel = new TokenViewModel();
            TokenViewModel.ValueChanged += OnValueChanged;
        }

        public TokenViewModel TokenViewModel { get; }
        protected override void Update(TagTokenFilter value)
        {
            var tags = TokenViewModel.SelectedTags;
            // An empty or missing selection is stored as null, not as an empty array.
            value.Tags = tags != null && tags.Any() ? tags.ToArray() : null;
        }

        protected override void Init(TagTokenFilter value)
        {
            var tags = value.Tags;
            TokenViewModel.SelectedTags = tags != null && tags.Any() ? tags : null;
        }

        private void OnValueChanged(IReadOnlyList<string> value)
        {
            // Passes the picker's new list along with the tags the bound filter still holds.
            RaiseValueChangedEvent(value, Value.Tags);
        }

        public async Task<bool> Load()
        {
            var loadUsedTags = await usedTagsRepository.LoadUsedTags();
            // A failed load returns early and leaves the current choices in place. Otherwise the
            // list is cleared first, so repeated loads do not stack entries.
            if (!loadUsedTags.IsLoaded) return false;

            TokenViewModel.Tags.Clear();
            foreach (var tag in loadUsedTags.Value)
            {
                TokenViewModel.Tags.Add(tag);
            }

            return true;
        }
    }
}
