/*
 * Bonus setting for an offline prize; its only added field is comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TOfflinePrizeBonusSetting : TAbstractBonusSetting
	{
		public string comment;
	}
}
