/*
 * Adds icon bytes to a tag appearance and converts to and from TTagAppearanceWithIcon. Its
 * InitTransport calls the protected BLTagAppearance.InitTransport, so formatting, tag and icon all
 * land in one transport.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
	internal class BLTagAppearanceWithIcon : BLTagAppearance, ITransportable<TTagAppearanceWithIcon>
	{
		public BLTagAppearanceWithIcon(TagType type)
			: base(type)
		{
		}

		public BLTagAppearanceWithIcon(TTagAppearanceWithIcon transport, TagType type)
			: base (transport, type)
		{
			IconData = transport.iconData;
		}

		public byte[] IconData { get; set; }

		TTagAppearanceWithIcon ITransportable<TTagAppearanceWithIcon>.CreateTransport()
		{
			var transport = new TTagAppearanceWithIcon();
			// Resolves to the private overload taking TTagAppearanceWithIcon, the more specific
			// match than the inherited one.
			InitTransport(transport);
			return transport;
		}

		private void InitTransport(TTagAppearanceWithIcon transport)
		{
			base.InitTransport(transport);
			transport.iconData = IconData;
		}
	}
}
