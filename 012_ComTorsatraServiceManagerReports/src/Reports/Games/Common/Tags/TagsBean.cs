/*
 * Holds the tag text and the tags already in use, together with callbacks for finished loading, a
 * save request and a finished save.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
	internal class TagsBean
	{
		public string Tags { get; set; }
		public IReadOnlyList<string> UsedTags { get; set; }
		public Action<bool> OnUsedTagsLoaded { get; set; }
		public Action Save { get; set; }
		public Action<bool> OnSavingCompleted { get; set; }
	}
}
