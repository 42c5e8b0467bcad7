using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing information about the permission access level.
	public class TAccessLevel : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the name of the access level.</remarks>
		public string name;
	}
}
