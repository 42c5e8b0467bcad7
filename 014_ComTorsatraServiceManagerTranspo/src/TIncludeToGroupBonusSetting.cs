/*
 * Bonus setting subclass whose only added field is a TPlayerGroupName group.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TIncludeToGroupBonusSetting : TAbstractBonusSetting
	{
		public TPlayerGroupName     group;
	}
}
