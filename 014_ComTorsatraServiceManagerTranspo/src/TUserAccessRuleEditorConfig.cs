using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 5.1.
	//Object containing information about configurable editor settings.
	public class TUserAccessRuleEditorConfig : TBaseTransportObject
	{
		/// <remarks>Gets or sets the list with available rule editor condition components.</remarks>
		public TConditionObject[] objects;

		/// <remarks>Gets or sets the user type object with corresponding access area.</remarks>
		public TUserTypeAccessArea[] typeAreas;
	}
}
