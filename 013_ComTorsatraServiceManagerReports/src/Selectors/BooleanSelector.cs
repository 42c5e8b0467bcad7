/*
 * A two-item multi-selector keyed by true and false, with display texts taken from arguments or a
 * BooleanSelectorAttribute, plus a tri-state view of the current selection.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	public class BooleanSelector : BaseMultiSelector<bool, string>
	{
		public BooleanSelector(SelectorParameters parameters)
		{
			if (parameters.Attribute is not BooleanSelectorAttribute selectorParams)
			{
				throw new TorsatraException("Wrong selector attribute. Use BooleanSelectorAttribute");
			}

			this.Init(selectorParams.TrueText, selectorParams.FalseText);
		}

		public BooleanSelector(string trueText, string falseText)
		{
			this.Init(trueText, falseText);
		}

		private BooleanSelector(BooleanSelector selector) : base(selector)
		{
		}

		public bool? Selected
		{
			get
			{
				// Both or neither selected gives null; exactly one selected gives whether that one
				// is true, so selecting only false returns false.
				if (SelectedIds.Count != 1)
				{
					return null;
				}

				return SelectedIds.Contains(true);
			}
			set
			{
				// Null clears the selection; a value is passed to the base SelectItem.
				if (value.HasValue)
				{
					SelectItem(value.Value);
				}
				else
				{
					ClearSelection();
				}
			}
		}

		private void Init(string trueText, string falseText)
		{
			// Key true shows trueText and key false shows falseText.
			var items = new Dictionary<bool, string>
			{
				[true] = trueText,
				[false] = falseText
			};

			base.Init(items);
		}

		public override object Clone()
		{
			return new BooleanSelector(this);
		}
	}
}
