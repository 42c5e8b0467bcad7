using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object with denial message for user access rule check.
	public class TUserAccessRuleDenialMessage : TBaseTransportObject
	{
		/// <remarks>Gets or sets the language code.</remarks>
		public TLangCode language;

		/// <remarks>Gets or sets the denial message text.</remarks>
		public string text;
	}
}
