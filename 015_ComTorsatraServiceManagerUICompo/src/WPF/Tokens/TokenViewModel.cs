/*
 * Holds an observable Tags list and a SelectedTags property that raises ValueChanged only when
 * SetPropertyValue reports a change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens
{
    public class TokenViewModel:BaseViewModel
    {
        public event Action<IReadOnlyList<string>> ValueChanged;

        public TokenViewModel()
        {
            Tags = new ObservableCollection<string>();
        }

        public ObservableCollection<string> Tags { get; }

        private IReadOnlyList<string> selectedTags;

        public IReadOnlyList<string> SelectedTags
        {
            get => selectedTags;
            set
            {
                // Assigning the same reference again raises nothing.
                if (SetPropertyValue(ref selectedTags, value))
                {
                    ValueChanged?.Invoke(value);
                }
            }
        }

        public void SetTags(IReadOnlyList<string> tags)
        {
            // Clearing runs before the null check, so SetTags(null) leaves Tags empty;
            // SelectedTags is not touched.
            Tags.Clear();
            if (tags == null)
            {
                return;
            }

            foreach (string tag in tags)
            {
                Tags.Add(tag);
            }
        }
    }
}
