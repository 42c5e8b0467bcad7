/*
 * Converts internal links to and from the transport TInternalLink form, encoding the kind of link
 * as the server's link-type GUID. On the way out, each link becomes a transport object carrying
 * its type GUID, its name and exactly one of the url or id fields. On the way in, the type GUID
 * decides which field is read. An incoming link whose url is blank or whose id cannot be read
 * becomes null instead of throwing.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.Transport
{
	internal static class InternalLinkTransportConverter
	{
		public static TInternalLink[] Create(this System.Collections.Generic.IReadOnlyCollection<InternalLink> internalLinks, BLMessageInternalLinkTypes linkTypes)
		{
			return internalLinks.Select(internalLink => ConvertToTransport(internalLink, linkTypes)).ToArray();
		}

		public static System.Collections.Generic.IReadOnlyList<InternalLink> Create(this TInternalLink[] internalLinks, BLMessageInternalLinkTypes linkTypes)
		{
			// A null array gives an empty list. Elements that convert to null remain in the list
			// as null entries.
			return internalLinks?.Select(internalLink => internalLink.Create(linkTypes)).ToList() ?? new System.Collections.Generic.List<InternalLink>();
		}

		public static InternalLink Create(this TInternalLink tlink, BLMessageInternalLinkTypes linkTypes)
		{
			if (tlink == null)
			{
				return null;
			}
			// A new converter is built for every link. Only Web, Tournament and TournamentSetting
			// are handled; any other kind falls through to the throw below.
			var linkType = new InternalLinkTypeEnumTypeConverter(linkTypes).CreateEnum(TLConverterBase.GetBaseGUID(tlink.internalLinkType));
			switch (linkType)
			{
				case InternalLinkType.Web:
					if (string.IsNullOrWhiteSpace(tlink.url)) return null; // we should not crash if url value is wrong, we just drop it
					return Named(new UrlInternalLink(tlink.url));
				case InternalLinkType.Tournament:
					var tournamentId = TLConverterBase.GetBaseGUID(tlink.tournamentEntityId);
					if (tournamentId == null) return null; // we should not crash if Id value is wrong, we just drop it
					return Named(new TournamentInternalLink(tournamentId));
				case InternalLinkType.TournamentSetting:
					var tournamentSettingId = TLConverterBase.GetBaseGUID(tlink.tournamentSettingsEntityId);
					if (tournamentSettingId == null) return null; // we should not crash if Id value is wrong, we just drop it
					return Named(new TournamentSettingInternalLink(tournamentSettingId));
			}

			throw new TorsatraException($"Unsupported link type: {linkType}");

			// A blank transport name keeps the link's default name, which may not be empty.
			InternalLink Named(InternalLink link)
			{
				if (!string.IsNullOrWhiteSpace(tlink.name)) link.Name = tlink.name;
				return link;
			}
		}

		/// <summary>
		/// The name is copied unchanged, even when it is blank. The link's concrete class, not its
		/// LinkType, decides which transport field is filled.
		/// </summary>
		public static TInternalLink ConvertToTransport(this InternalLink link, BLMessageInternalLinkTypes linkTypes)
		{
			if (link == null)
			{
				return null;
			}
			var transport = new TInternalLink() {
				internalLinkType = TLConverter.PrepareGuid(new InternalLinkTypeEnumTypeConverter(linkTypes).CreateId(link.LinkType)),
				name = link.Name,
			};

			switch (link)
			{
				case UrlInternalLink urlLink:
					transport.url = urlLink.Url;
					break;
				case TournamentInternalLink tournamentLink:
					transport.tournamentEntityId = tournamentLink.TournamentId.PrepareGuid();
					break;
				case TournamentSettingInternalLink tournamentSettingLink:
					transport.tournamentSettingsEntityId = tournamentSettingLink.TournamentSettingId.PrepareGuid();
					break;
				default:
					throw new System.ArgumentOutOfRangeException(nameof(link), $"Unsupported link object type: {link.LinkType}");
			}

			return transport;
		}
	}
}
