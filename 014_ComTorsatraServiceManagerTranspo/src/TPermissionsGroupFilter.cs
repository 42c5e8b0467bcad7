using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release since 4.4.
	//Object containing filter for get default permissions group users.
	public class TPermissionsGroupFilter : TBaseFilter
	{
	}
}
