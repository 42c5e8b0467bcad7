using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing information about configurable editor settings.
	public class TPlayerGroupRuleEditorConfig : TBaseTransportObject
	{
		/// <remarks>Gets or sets the list with available rule editor condition components.</remarks>
		public TConditionObject[] objects;
	}
}
