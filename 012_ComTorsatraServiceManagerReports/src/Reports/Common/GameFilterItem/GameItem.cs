/*
 * Combo entry whose key is a collection of ids of type T shown under one caption, so one pick can
 * stand for several ids.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	public class GameItem<T> : ComboDictionaryItem<ICollection<T>>
	{
		public GameItem(ICollection<T> ids, string caption)
			: base(ids, caption)
		{
		}
	}
}
