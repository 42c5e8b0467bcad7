/*
 * Base for selectors whose choices come from a named dictionary fetched on demand through one
 * accessor shared by every instance. SetDictionaryAccessor must be called before Dictionary can
 * return anything. The dictionary id, sorted flag and server come from direct arguments, from a
 * DictionarySelectorAttribute, or from another selector being copied.
 */
using System.Collections;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	public abstract class BaseDictionarySelector
	{
		/// <summary>
		/// Static, so one accessor serves all selectors; replacing it changes what existing
		/// instances get on their next Dictionary read.
		/// </summary>
		private static IDictionaryAccessor accessor;
		private readonly string dictionaryId;
		protected readonly bool sorted;
		protected readonly IServer server;

		protected BaseDictionarySelector(string dictionaryId, bool sorted, IServer server)
		{
			this.dictionaryId = dictionaryId;
			this.sorted = sorted;
			this.server = server;
		}

		protected BaseDictionarySelector(SelectorParameters parameters)
		{
			// Only the first attribute of the parameters is checked; any other attribute type, or
			// none at all, throws.
			if (parameters.Attribute is not DictionarySelectorAttribute selectorParams)
			{
				throw new TorsatraException("Wrong selector attribute. Use DictionarySelectorAttribute");
			}

			this.dictionaryId = selectorParams.DictionaryId;
			this.sorted = selectorParams.Sorted;
			this.server = parameters.Server;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		protected BaseDictionarySelector(BaseDictionarySelector selector)
		{
			this.dictionaryId = selector.dictionaryId;
			this.sorted = selector.sorted;
			this.server = selector.server;
		}

		/// <summary>
		/// Leaves the id null, so Dictionary returns null for instances built this way.
		/// </summary>
		protected BaseDictionarySelector()
		{
		}

		public static void SetDictionaryAccessor(IDictionaryAccessor value)
		{
			accessor = value;
		}

		public string DictionaryId => this.dictionaryId;

		/// <summary>
		/// Not cached: each read asks the accessor again, passing the stored server; it is null
		/// while no accessor is set or the id is null or empty.
		/// </summary>
		public IDictionary Dictionary
		{
			get
			{
				if (accessor != null && !string.IsNullOrEmpty(this.dictionaryId))
				{
					return accessor.GetDictionary(this.dictionaryId, this.server);
				}
				return null;
			}
		}
	}
}
