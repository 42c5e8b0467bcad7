/*
 * Keeps a display name and a three-valued state for each key, plus a cached text summary of the
 * states. Subclasses construct it and call Init, which copies the names and sets every state to
 * null; SetStates then updates known keys and rebuilds the summary that ToString returns. The
 * object-typed interface members convert to and from T-keyed dictionaries, and Clone goes through
 * the copy constructor.
 */
using Com.Torsatra.ServiceManager.General;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Com.Torsatra.ServiceManager.BaseUI.ThreeState
{
    public class ThreeStatesMultiSelector<T> : IBaseMultiSelector, IThreeStateMultiSelector
    {
        private Dictionary<T, string> names;

        private Dictionary<T, bool?> states;

        private string description;

        protected ThreeStatesMultiSelector()
        {
        }

        public IReadOnlyDictionary<T, string> Names
        {
            get
            {
                return this.names;
            }
        }

        public IReadOnlyDictionary<T, bool?> States
        {
            get
            {
                // Returns the internal dictionary itself, so later SetStates calls show through
                // it.
                return this.states;
            }
        }

        protected void Init(IDictionary<T, string> names)
        {
            this.names = new Dictionary<T, string>(names);
            this.states = names.ToDictionary(entry => entry.Key, entry => (bool?)null);
            this.UpdateDescription();
        }

        protected ThreeStatesMultiSelector(ThreeStatesMultiSelector<T> selector)
        {
            // Copies both dictionaries, so the clone's states change independently.
            this.names = new Dictionary<T, string>(selector.names);
            this.states = new Dictionary<T, bool?>(selector.states);
            this.description = selector.description;
        }

        public List<KeyValuePair<T, bool?>> GetSelectedIds()
        {
            return this.states.ToList();
        }

        void IBaseMultiSelector.SetSelectedIds(System.Collections.IEnumerable keys)
        {
            // Elements must be KeyValuePair<T, bool?>; a repeated key makes ToDictionary throw
            // before any state changes.
            this.SetStates(keys.Cast<KeyValuePair<T, bool?>>().ToDictionary(pair => pair.Key, pair => pair.Value));
        }

        System.Collections.IList IBaseMultiSelector.GetSelectedIds()
        {
            return this.GetSelectedIds();
        }

        public bool IsSelectedAll()
        {
            return this.states.All(state => !state.Value.HasValue);
        }

        public void SetStates(IReadOnlyDictionary<T, bool?> selected)
        {
            foreach (var state in selected)
            {
                if (this.states.ContainsKey(state.Key))
                {
                    // Unknown keys are skipped, so Init fixes the selector's key set.
                    this.states[state.Key] = state.Value;
                }
            }

            this.UpdateDescription();
        }

        IReadOnlyDictionary<object, string> IThreeStateMultiSelector.Dictionary
        {
            get
            {
                return this.names.ToDictionary(pair => (object)pair.Key, pair => pair.Value) as IReadOnlyDictionary<object, string>;
            }
        }

        IReadOnlyDictionary<object, bool?> IThreeStateMultiSelector.States
        {
            get
            {
                return this.states.ToDictionary(pair => (object)pair.Key, pair => pair.Value) as IReadOnlyDictionary<object, bool?>;
            }

            set
            {
                this.SetStates(value.ToDictionary(pair => (T)pair.Key, pair => pair.Value));
            }
        }

        /// <summary>
        /// Builds a bracketed summary, in dictionary enumeration order, from the states that are
        /// set: true adds the name, false adds "not " and the name, and null adds nothing. For
        /// names {1: A, 2: B, 3: C} and states {1: true, 2: false, 3: null} the result is "[A, not
        /// B]"; with no states set it is "[any]".
        /// </summary>
        private void UpdateDescription()
        {
            StringBuilder builder = new StringBuilder();
            foreach (KeyValuePair<T, bool?> state in this.states)
            {
                if (state.Value.HasValue)
                {
                    if (builder.Length != 0)
                    {
                        builder.Append(", ");
                    }
                    if (!state.Value.Value)
                    {
                        builder.Append("not ");
                    }
                    builder.Append(this.names[state.Key]);
                }
            }
            if (builder.Length == 0)
            {
                builder.Append("any");
            }
            this.description = string.Format("[{0}]", builder);
        }

        public override string ToString()
        {
            // Null until Init has run on this instance or on the one it was cloned from.
            return this.description;
        }

        public virtual object Clone()
        {
            return new ThreeStatesMultiSelector<T>(this);
        }
    }
}
