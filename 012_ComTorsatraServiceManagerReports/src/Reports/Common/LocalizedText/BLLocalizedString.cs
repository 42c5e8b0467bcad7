/*
 * Language-tagged text that converts to and from the transport type TLocalizedString. The language
 * goes through Create and ConvertToTransport, and the text maps to the transport's value field.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText
{
	public class BLLocalizedString : ITransportable< TLocalizedString >
	{
		/// <summary>
		/// Text starts null until set.
		/// </summary>
		public BLLocalizedString( LanguageCode languageCode )
		{
			LanguageCode = languageCode;
		}

		public BLLocalizedString( TLocalizedString transport )
		{
			LanguageCode = transport.language.Create();
			Text         = transport.value;
		}

		public LanguageCode LanguageCode
		{
			get;
		}

		public string Text
		{
			get; set;
		}

		public TLocalizedString CreateTransport()
		{
			return new TLocalizedString
			       {
				       language = LanguageCode.ConvertToTransport(),
				       value = Text
			       };
		}
	}
}
