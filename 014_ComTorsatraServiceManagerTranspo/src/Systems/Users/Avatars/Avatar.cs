/*
 * Lists the three avatar types: Custom, Standard and System.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Users.Avatars.Avatar
{
	public enum AvatarType
	{
		Custom,
		Standard,
		System,
	}
}
