using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing identifier of SMS message template and template parameters.
	public class TSmsLocalizedText : TBaseTransportObject
	{
		/// <remarks>Gets or sets the language code.</remarks>
		public TLangCode language;

		/// <remarks>Gets or sets the SMS template identifier for verification.</remarks>
		public string templateId;

		/// <remarks>Gets or sets the value.</remarks>
		public string value;
	}
}
