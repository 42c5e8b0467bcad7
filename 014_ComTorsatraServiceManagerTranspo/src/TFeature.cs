using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing information about a feature.
	public class TFeature
	{
		/// <remarks>Gets or sets the supported faces.</remarks>
		/// <returns>The supported faces.</returns>
		public string[] faces;

		/// <remarks>Gets or sets the feature name.</remarks>
		/// <returns>The feature name.</returns>
		public string name;
	}
}
