/*
 * Identifiable avatar pack: TAvatarContent array, name, status guid and an int total.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPredefinedAvatarsSettingsPack : TIdentifiableTransportObject
	{
		public TAvatarContent[] avatars;
		public string           name;
		public TGuid            status;
		public int              total;
	}
}
