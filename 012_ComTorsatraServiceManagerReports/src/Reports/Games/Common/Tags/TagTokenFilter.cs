/*
 * Acts as a multi-selector whose selection is an array of tag strings, cloned as needed.
 */
using System;
using System.Collections;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
	internal class TagTokenFilter : IBaseMultiSelector, ICloneable
	{
		public TagTokenFilter(SelectorParameters parameters)
		{
		}

		private TagTokenFilter(TagTokenFilter filter)
		{
			// Clone shares the same array reference instead of copying it.
			Tags = filter.Tags;
		}

		public string[] Tags { get; set; }
		public object Clone()
		{
			return new TagTokenFilter(this);
		}

		public IList GetSelectedIds()
		{
			return Tags;
		}

		public void SetSelectedIds(IEnumerable keys)
		{
			// Null keys clear the selection to null, and every key must be a string or the Cast
			// fails.
			Tags = keys?.Cast<string>().ToArray();
		}

		public bool IsSelectedAll()
		{
			// Select-all is never reported, whatever tags are set.
			return false;
		}
	}
}
