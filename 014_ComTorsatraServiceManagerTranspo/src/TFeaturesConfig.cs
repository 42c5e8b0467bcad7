using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing information about supported features.
	public class TFeaturesConfig
	{
		/// <remarks>Gets or sets the supported features list.</remarks>
		/// <returns>The supported features list.</returns>
		public TFeature[] features;
	}
}
