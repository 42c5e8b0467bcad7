/*
 * Base for content tied to one language, with a language code that cannot be null; every instance
 * carries its code from construction onward.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization
{
	internal abstract class LocalizedContent
	{
		protected LocalizedContent( LanguageCode languageCode )
		{
			LanguageCode = languageCode;
		}

		public LanguageCode LanguageCode
		{
			get { return languageCode; }
			// Routing the constructor through this setter means a null code throws at construction
			// too.
			set { languageCode = value ?? throw new ArgumentNullException( nameof(LanguageCode) ); }
		}

		private LanguageCode languageCode;
	}
}
