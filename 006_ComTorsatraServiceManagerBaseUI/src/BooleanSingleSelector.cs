/*
 * Single selector over the two boolean values, labelling true and false with caller-supplied texts
 * and starting on false unless told otherwise.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class BooleanSingleSelector : SingleSelector<bool, string>
    {
        protected BooleanSingleSelector()
        {
        }
        public BooleanSingleSelector(string trueText, string falseText) : this(trueText, falseText, false)
        {
        }

        /// <summary>
        /// Fills the inherited dictionary and selectedId fields directly, so both keys always exist
        /// with the given labels.
        /// </summary>
        public BooleanSingleSelector(string trueText, string falseText, bool selected)
        {
            dictionary = new Dictionary<bool, string>();
            dictionary.Add(true, trueText);
            dictionary.Add(false, falseText);

            selectedId = selected;
        }

        /// <summary>
        /// Returns a blank instance from the protected constructor, with no labels or selection.
        /// </summary>
        protected override SingleSelector<bool, string> Create()
        {
            return new BooleanSingleSelector();
        }
    }
}
