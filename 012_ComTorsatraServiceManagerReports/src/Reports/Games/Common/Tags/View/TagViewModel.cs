/*
 * Base view model for one tag with a nullable checkbox state. Subclasses declare whether the box
 * is three-state and what StateChanged reports, and they can react to edits through
 * OnStateChanged.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View
{
    public abstract class TagViewModel : BaseViewModel
    {
        private bool? state;

        protected TagViewModel(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }

        public bool? State
        {
            get => state;
            set
            {
                // The hook runs only when SetPropertyValue returns true.
                if (SetPropertyValue(ref state, value, nameof(State)))
                {
                    OnStateChanged(value);
                }
            }
        }

        public abstract bool? StateChanged { get; }

        public abstract bool IsThreeState { get; }

        protected virtual void OnStateChanged(bool? state)
        {
        }
    }
}
