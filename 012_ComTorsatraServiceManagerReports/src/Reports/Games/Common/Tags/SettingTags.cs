/*
 * Keeps an editable, duplicate-free set of tags for one setting, identified by SettingId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
	public class SettingTags
	{
		private readonly List<string> tags;

		public SettingTags(BLBaseGUID settingId, IReadOnlyList<string> tags)
		{
			SettingId = settingId ?? throw new ArgumentNullException(nameof(settingId));
			// The incoming list is copied, so AddTag and RemoveTag never change the caller's list;
			// a null list starts empty.
			this.tags = tags?.ToList() ?? new List<string>();
		}

		public BLBaseGUID SettingId { get; }
		/// <summary>
		/// Returns the live internal list, so callers see later edits.
		/// </summary>
		public IReadOnlyList<string> Tags => tags;
		public void AddTag(string tag)
		{
			// Contains uses default string equality, so tags differing only in case are both kept.
			if (!tags.Contains(tag))
			{
				tags.Add(tag);
			}
		}

		public void RemoveTag(string tag)
		{
			if (tags.Contains(tag))
			{
				tags.Remove(tag);
			}
		}
	}
}
