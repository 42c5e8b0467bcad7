/*
 * Holds a list of per-language content items of one type, with at most one item per language code.
 * The constructor and SetLocalizedContent go through the same path: reject null, check for
 * duplicate codes, then replace the stored items in one step. Readers see the stored list through
 * LocalizedContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization
{
	internal class MultiLanguageContent< T > where T : LocalizedContent
	{
		public MultiLanguageContent( IReadOnlyList< T > localizedContent )
		{
			SetLocalizedContent( localizedContent );
		}

		public IReadOnlyList< T > LocalizedContent
		{
			get { return localizedContent; }
		}

		/// <summary>
		/// Walks the items in order and throws on the first language code already seen, so two
		/// items for the same language are never stored together.
		/// </summary>
		private void CheckContent( IReadOnlyList< T > localizedContent )
		{
			var existLanguages = new HashSet< LanguageCode >();
			foreach( var content in localizedContent )
			{
				var languageCode = content.LanguageCode;
				if( existLanguages.Contains( languageCode ) )
				{
					throw new TorsatraException( $"Localized content already exist for language: {languageCode}" );
				}
				existLanguages.Add( languageCode );
			}
		}

		public void SetLocalizedContent( IReadOnlyList< T > localizedContent )
		{
			if( localizedContent == null )
			{
				throw new ArgumentNullException( nameof(localizedContent) );
			}
			// An empty list skips the check and still clears the stored items below.
			if( localizedContent.Any() )
			{
				CheckContent( localizedContent );
			}

			// Because the duplicate check runs before this clear, a rejected list leaves the
			// earlier content unchanged.
			this.localizedContent.Clear();
			this.localizedContent.AddRange( localizedContent );
		}

		private readonly List< T > localizedContent = new List< T >();
	}
}
