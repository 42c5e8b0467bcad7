/*
 * Orders language tab view models. Nulls go last, then the default code, then English, then filled
 * before empty, then ordinal order of the code strings. Since filling changes the order, callers
 * re-sort after content changes. Example: with default D, English, empty B and filled C, the order
 * is D, English, C, B.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization.View
{
	internal class LocalizedContentViewModelComparer : IComparer< LocalizedContentViewModel >
	{
		public LocalizedContentViewModelComparer( LanguageCode defaultCode )
		{
			this.defaultCode = defaultCode;
		}

		public int Compare( LocalizedContentViewModel first, LocalizedContentViewModel next )
		{
			if( first == null || next == null )
			{
				// If only first is null, true compared with false gives 1, so first sorts after.
				// Two nulls give 0.
				return (first == null).CompareTo( next == null );
			}

			if( first.LanguageCode == next.LanguageCode )
			{
				return 0;
			}
			if( first.LanguageCode == defaultCode )
			{
				return -1;
			}
			if( next.LanguageCode == defaultCode )
			{
				return 1;
			}

			if( first.LanguageCode == LanguageCode.English )
			{
				return -1;
			}
			if( next.LanguageCode == LanguageCode.English )
			{
				return 1;
			}

			var firstFilled = first.IsFilled;
			var nextFilled = next.IsFilled;
			if( !firstFilled && nextFilled )
			{
				return 1;
			}
			if( firstFilled && !nextFilled )
			{
				return -1;
			}
			return string.Compare( (string)first.LanguageCode, (string)next.LanguageCode, StringComparison.Ordinal );
		}

		private readonly LanguageCode defaultCode;
	}
}
