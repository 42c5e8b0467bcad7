/*
 * Holds a selector's tag list. SetTags rebuilds it from saved tag states, InsertTag puts newly
 * added tags on top, and GetTagsStates reads back every listed tag with its current state.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View
{
    public class TagsSelectorViewModel : BaseViewModel
    {
        public TagsSelectorViewModel()
        {
            Tags = new ObservableCollection<TagViewModel>();
        }

        public ObservableCollection<TagViewModel> Tags { get; }

        public void SetTags(IReadOnlyDictionary<string, bool?> tagsStates)
        {
            // Every entry already listed, including added tags, is dropped before the saved ones
            // are rebuilt in dictionary order.
            Tags.Clear();
            foreach (var tagState in tagsStates)
            {
                var tagViewModel = new SavedTagViewModel(tagState.Key, tagState.Value);
                Tags.Add(tagViewModel);
            }
        }

        public void InsertTag(string tag)
        {
            // There is no duplicate check, so a tag already in the list appears a second time.
            Tags.Insert(0, new AddedTagViewModel(tag));
        }

        public IReadOnlyList<(string tag, bool? State)> GetTagsStates()
        {
            return Tags.Select(tagViewModel => (tagViewModel.Tag, tagViewModel.State)).ToList();
        }
    }
}
