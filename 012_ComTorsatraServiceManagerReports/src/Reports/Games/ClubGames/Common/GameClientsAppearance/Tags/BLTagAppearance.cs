/*
 * Tag appearance: text formatting from BLGameClientTextFormat plus a tag string and a fixed
 * TagType. The transport constructor reads the inherited fields through the base and the tag here,
 * and CreateTransport reverses this.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
	internal class BLTagAppearance : BLGameClientTextFormat, ITagAppearance, ITransportable<TTagAppearance>
	{
		public BLTagAppearance(TagType type)
		{
			Type = type;
		}

		public BLTagAppearance(TTagAppearance transport, TagType type)
			: base (transport)
		{
			Tag = transport.tag;
			Type = type;
		}

		public TagType Type { get; }

		public string Tag { get; set; }

		TTagAppearance ITransportable<TTagAppearance>.CreateTransport()
		{
			var transport = new TTagAppearance();
			InitTransport(transport);
			return transport;
		}

		/// <summary>
		/// Protected so subclasses can chain it: base fields first, then the tag.
		/// </summary>
		protected void InitTransport(TTagAppearance transport)
		{
			base.InitTransport(transport);
			transport.tag = Tag;
		}
	}
}
