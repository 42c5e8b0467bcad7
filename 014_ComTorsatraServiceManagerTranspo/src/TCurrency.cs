using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing information about the display mode of a currency.
	public class TCurrency : TBaseTransportObject
	{
		/// <remarks>Gets or sets the code of the currency in 3 character format according to ISO 4217.</remarks>
		public TCurrencyCode code;

		/// <remarks>Gets or sets the currency name.</remarks>
		public string name;
	}
}
