using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing information about the language.
	public class TLanguage : TBaseTransportObject
	{
		/// <remarks>Gets or sets the code of the language in 2 character format according to ISO 639.</remarks>
		/// <returns>The code of the language.</returns>
		public TLangCode code;

		/// <remarks>Gets or sets the language name.</remarks>
		/// <returns>The language name.</returns>
		public string name;
	}
}
