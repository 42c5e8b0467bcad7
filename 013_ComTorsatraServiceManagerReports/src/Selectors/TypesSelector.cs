/*
 * Single selection over a dictionary's keys, stored as the current key, with its dictionary value
 * exposed as the display item. Select(object) ignores keys not in the dictionary, while
 * Select(string) finds a key by its value text. List and the ISingleSelector view return a sorted
 * wrapper when sorted is set. Equality and hash use only the selected key, though Equals also
 * accepts a string equal to the displayed text.
 */
using System.Collections;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	public class TypesSelector : BaseDictionarySelector, ISingleSelector
	{
		/// <summary>
		/// Holds a dictionary key, not a position; null means nothing is selected.
		/// </summary>
		private object currentIndex;

		public TypesSelector(string dictionaryId, IServer server, bool sorted = true)
			: this(dictionaryId, server, null, sorted)
		{
		}

		public TypesSelector(string dictionaryId, IServer server, object selectIdx, bool sorted = true)
			: base(dictionaryId, sorted, server)
		{
			// Null leaves nothing selected.
			if (selectIdx != null)
			{
				this.Select(selectIdx);
			}
		}

		public TypesSelector(SelectorParameters parameters) : base(parameters)
		{
			// The attribute-based constructor selects the first item.
			this.SelectFirst();
		}

		public TypesSelector(TypesSelector selector)
			: base(selector)
		{
			this.currentIndex = selector.Selected;
		}

		public string GetCurrentItemText
		{
			get
			{
				if (this.SelectedObject == null)
				{
					return string.Empty;
				}

				return SelectedObject.ToString();
			}
		}

		public object SelectedObject
		{
			get
			{
				// A stored key that is no longer in the dictionary yields null.
				if (this.currentIndex != null && Dictionary.Contains(this.currentIndex))
				{
					return Dictionary[this.currentIndex];
				}

				return null;
			}
		}

		public IDictionary List
		{
			get
			{
				if (!this.sorted)
				{
					return Dictionary;
				}

				IDictionary sortedDictionary = this.CreateSortedList();
				return sortedDictionary;
			}
		}

		private SortedValueList CreateSortedList()
		{
			return new SortedValueList(Dictionary);
		}

		public object Selected
		{
			get => this.currentIndex;
			set => this.Select(value);
		}

		IDictionary ISingleSelector.Dictionary => List;

		object IBaseSingleSelector.SelectedId
		{
			get => Selected;
			set => Selected = value;
		}

		public object Select(string text)
		{
			// Unlike Select(object), text with no match clears the selection to null.
			this.currentIndex = this.GetIndex(text);
			return this.currentIndex;
		}

		public void Select(object obj)
		{
			if (obj == null)
			{
				this.currentIndex = null;
				return;
			}
			// Unknown keys leave the current selection unchanged.
			if (Dictionary.Contains(obj))
			{
				this.currentIndex = obj;
			}
		}

		public void SelectFirst()
		{
			if (AppConstants.ScriptMode && Dictionary == null)
			{
				return;
			}

			if (Dictionary.Count > 0)
			{
				// Sorted takes the first entry of a SortedValueList, otherwise the first key in
				// dictionary enumeration order; an empty dictionary leaves the selection as it
				// was.
				this.currentIndex = this.sorted
					? this.CreateSortedList().GetFirst()
					: CollectionUtils.GetFirstElement<object>(Dictionary.Keys);
			}
		}

		private object GetIndex(string text)
		{
			foreach (DictionaryEntry entry in Dictionary)
			{
				// The first entry whose value text equals text wins, compared with string ==.
				if (entry.Value.ToString() == text)
				{
					return entry.Key;
				}
			}

			return null;
		}

		public override string ToString()
		{
			return GetCurrentItemText;
		}

		public override int GetHashCode()
		{
			if (this.currentIndex != null)
			{
				return this.currentIndex.GetHashCode();
			}
			return 0;
		}

		public virtual object Clone()
		{
			return new TypesSelector(this);
		}

		public override bool Equals(object obj)
		{
			if (obj is TypesSelector selector)
			{
				// object.Equals lets equal boxed keys match.
				bool equal = Equals(this.currentIndex, selector.currentIndex);

				return equal;
			}

			// A string matches when it equals the current item text.
			if (obj is string str && str == ToString())
			{
				return true;
			}

			return false;
		}
	}
}
