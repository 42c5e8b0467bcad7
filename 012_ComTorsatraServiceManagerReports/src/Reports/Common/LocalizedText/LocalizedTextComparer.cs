/*
 * Applies one ordering to three shapes of language-tagged text: business strings, text view models
 * and dictionary entries. Each public overload maps its items to a private value pair of code and
 * text, then shares one comparison. The order puts the default code first, then English, then
 * non-empty text before empty, then ordinal order of the code strings. Null entries in the two
 * reference-type overloads sort last. Here empty means null or zero length, so whitespace-only
 * text sorts with the filled items. Example: with default D, English, B with empty text and C with
 * text, the order is D, English, C, B.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
	internal class LocalizedTextComparer : IComparer< BLLocalizedString >, IComparer< LocalizedTextViewModel >, IComparer< KeyValuePair< LanguageCode, string > >
	{
		public LocalizedTextComparer( LanguageCode defaultCode )
		{
			this.defaultCode = defaultCode;
		}

		public int Compare( BLLocalizedString first, BLLocalizedString next )
		{
			if( first == null || next == null )
			{
				return (first == null).CompareTo( next == null );
			}
			var first2 = new LocalizedValue( first.LanguageCode, first.Text );
			var next2  = new LocalizedValue( next.LanguageCode,  next.Text );
			return Compare( first2, next2 );
		}

		/// <summary>
		/// Text is read through the item's HtmlTextViewModel.
		/// </summary>
		public int Compare( LocalizedTextViewModel first, LocalizedTextViewModel next )
		{
			if( first == null || next == null )
			{
				return (first == null).CompareTo( next == null );
			}
			var first2 = new LocalizedValue( first.LanguageCode, first.HtmlTextViewModel.Text );
			var next2  = new LocalizedValue( next.LanguageCode,  next.HtmlTextViewModel.Text );
			return Compare( first2, next2 );
		}

		/// <summary>
		/// Key-value pairs are structs and cannot be null, so there is no null branch here.
		/// </summary>
		public int Compare( KeyValuePair< LanguageCode, string > first, KeyValuePair< LanguageCode, string > next )
		{
			var first2 = new LocalizedValue( first.Key, first.Value );
			var next2  = new LocalizedValue( next.Key,  next.Value );
			return Compare( first2, next2 );
		}

		private int Compare( LocalizedValue first, LocalizedValue next )
		{
			// Equal codes compare as 0 whatever the texts are, so entries are never ranked by
			// their text alone.
			if( first.LanguageCode.Equals( next.LanguageCode ) )
			{
				return 0;
			}
			if( first.LanguageCode.Equals( defaultCode ) )
			{
				return -1;
			}
			if( next.LanguageCode.Equals( defaultCode ) )
			{
				return 1;
			}

			if( first.LanguageCode.Equals( LanguageCode.English ) )
			{
				return -1;
			}
			if( next.LanguageCode.Equals( LanguageCode.English ) )
			{
				return 1;
			}

			// An empty value sorts after a non-empty one.
			var firstEmpty = string.IsNullOrEmpty( first.Value );
			var nextEmpty  = string.IsNullOrEmpty( next.Value );
			if( firstEmpty && !nextEmpty )
			{
				return 1;
			}
			if( !firstEmpty && nextEmpty )
			{
				return -1;
			}
			return string.Compare( (string)first.LanguageCode, (string)next.LanguageCode, StringComparison.Ordinal );
		}

		private readonly LanguageCode defaultCode;

		private readonly struct LocalizedValue
		{
			public LocalizedValue( LanguageCode languageCode, string value )
			{
				LanguageCode = languageCode;
				Value        = value;
			}

			public LanguageCode LanguageCode
			{
				get;
			}

			public string Value
			{
				get;
			}
		}
	}
}
