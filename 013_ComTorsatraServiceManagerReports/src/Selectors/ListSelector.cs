/*
 * Multi-selector over the keys of a dictionary fetched through BaseDictionarySelector, selecting
 * every key at construction. Selections are checked against the dictionary and then replace the
 * current selection, and each change rebuilds a cached description from the dictionary's values.
 * When AppConstants.ScriptMode is set and no dictionary is available, construction returns early
 * and leaves the selection list unassigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	public sealed class ListSelector : BaseDictionarySelector, IMultiSelector
	{
		private readonly List<object> selectedIds;

		private string description;

		/// <summary>
		/// Defaults to a sorted view.
		/// </summary>
		public ListSelector(string dictionaryId, IServer server) : this(dictionaryId, server, true)
		{
		}

		public ListSelector(string dictionaryId, IServer server, bool sorted)
			: base(dictionaryId, sorted, server)
		{
			if (AppConstants.ScriptMode && Dictionary == null)
			{
				return;
			}

			// Capacity is sized to the key count; SelectAll(true) then fills the list and sets the
			// description.
			this.selectedIds = new List<object>(Dictionary.Keys.Count);
			this.SelectAll(true);
		}

		public ListSelector(SelectorParameters parameters) : base(parameters)
		{
			if (AppConstants.ScriptMode && Dictionary == null)
			{
				return;
			}

			this.selectedIds = new List<object>(Dictionary.Keys.Count);
			this.SelectAll(true);
		}

		/// <summary>
		/// The copy owns a separate selection list.
		/// </summary>
		private ListSelector(ListSelector selector) : base(selector)
		{
			this.selectedIds = new List<object>(selector.selectedIds);
			this.description = selector.description;
		}

		public bool IsSelectedAll()
		{
			// Requires the same count and then every dictionary key present in the selection.
			if (this.selectedIds.Count != Dictionary.Count)
			{
				return false;
			}

			foreach (var item in Dictionary.Keys)
			{
				if (!this.selectedIds.Contains(item))
				{
					return false;
				}
			}
			return true;
		}

		public IList<object> GetSelectedIds()
		{
			// A read-only wrapper over the live list, so later selection changes show through it.
			return this.selectedIds.AsReadOnly();
		}

		/// <summary>
		/// Passing false clears the selection and refreshes the description.
		/// </summary>
		public void SelectAll(bool select)
		{
			if (select)
			{
				this.SelectItems(Dictionary.Keys);
			}
			else
			{
				this.selectedIds.Clear();
				this.UpdateDescription();
			}
		}

		public void SelectItems(IEnumerable keys)
		{
			// Every key is checked before the selection is cleared, so an unknown key throws with
			// the current selection untouched; keys is enumerated twice.
			if (keys != null)
			{
				foreach (var item in keys)
				{
					if (!Dictionary.Contains(item))
					{
						throw new TorsatraException($"Dictionary {this.DictionaryId} does't contain key: {item}");
					}
				}
			}

			this.selectedIds.Clear();

			// Null keys leave the selection empty.
			if (keys != null)
			{
				foreach (var item in keys)
				{
					this.selectedIds.Add(item);
				}
			}

			this.UpdateDescription();
		}

		public void SelectItems(params object[] ids)
		{
			// The cast to IEnumerable picks the other overload instead of calling this one again.
			this.SelectItems((IEnumerable)ids);
		}

		private void UpdateDescription()
		{
			string name;
			if (this.selectedIds.Count == 0)
			{
				name = "none";
			}
			else if (this.IsSelectedAll())
			{
				name = "all";
			}
			else
			{
				// Looks up the display value for each selected key, so keys 1 and 2 mapped to "A"
				// and "B" give a comma-separated string of "A" and "B".
				var list = new List<object>();
				foreach (var id in this.selectedIds)
				{
					list.Add(Dictionary[id]);
				}
				name = StringUtils.GetCommaSeparatedString(list);
			}
			this.description = $"[{name}]";
		}

		IList IBaseMultiSelector.GetSelectedIds()
		{
			return this.selectedIds.AsReadOnly();
		}

		void IBaseMultiSelector.SetSelectedIds(IEnumerable keys)
		{
			this.SelectItems(keys);
		}

		IDictionary IMultiSelector.Dictionary
		{
			get
			{
				// When sorted, a new SortedValueList wrapping the dictionary is built on every
				// read.
				if (this.sorted == false)
				{
					return Dictionary;
				}

				IDictionary sortedDictionary = new SortedValueList(Dictionary);
				return sortedDictionary;
			}
		}

		public override string ToString()
		{
			return this.description;
		}

		public object Clone()
		{
			return new ListSelector(this);
		}
	}
}
