using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object that determines the filter to be uploaded.
	public class TUploadFilterArgs : TBaseTransportObject
	{
		/// <remarks>Gets or sets the filter guid.</remarks>
		/// <returns>Available in release version since 4.6. Filter guid.</returns>
		public TGuid filterGuid;

		/// <remarks>Gets or sets the filter type.</remarks>
		/// <returns>Available in release version since 4.6. The filter type.</returns>
		public TGuid filterType;

		/// <remarks>Gets or sets the filter values.</remarks>
		/// <returns>Available in release version since 4.6. The filter values.</returns>
		public string[] items;
	}
}
