/*
 * Lists the four publication states an avatar pack can be in.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer.Systems.Users.Avatars.Pack
{
	public enum AssemblyStatus
	{
		NotPublished,
		Published,
		Archived,
		Deleted,
	}
}
