/*
 * Represents one row that edits a tag's appearance for desktop and mobile clients side by side.
 * The two Set...Formatting methods load each half from a transport. PrepareTags emits one
 * transport per client type, both carrying the same tag. GetDesktopTagAppearance builds a business
 * object from the desktop half alone.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
	internal class ClientsTagAppearanceRow : ITagAppearance
	{
		public ClientsTagAppearanceRow(TagType type)
		{
			Type = type;
		}

		public TagType Type { get; }

		public string Tag { get; set; }

		public string DesktopColor { get; set; }

		public string DesktopWeight { get; set; }

		public string DesktopBackgroundColor { get; set; }

		public byte[] DesktopIconData { get; set; }

		public string MobileColor { get; set; }

		public string MobileWeight { get; set; }

		public string MobileBackgroundColor { get; set; }

		public byte[] MobileIconData { get; set; }

		public void SetDesktopFormatting(TTagAppearanceWithIcon transport)
		{
			// A null transport leaves the desktop fields unchanged, so a tag with no desktop entry
			// keeps its earlier values, null after construction.
			if (transport == null) return;
			DesktopColor = transport.color;
			DesktopWeight = transport.weight;
			DesktopBackgroundColor = transport.backgroundColor;
			DesktopIconData = transport.iconData;
		}

		public void SetMobileFormatting(TTagAppearanceWithIcon transport)
		{
			// Same null rule as the desktop half.
			if (transport == null) return;
			MobileColor = transport.color;
			MobileWeight = transport.weight;
			MobileBackgroundColor = transport.backgroundColor;
			MobileIconData = transport.iconData;
		}

		/// <summary>
		/// Always returns two items, desktop first, then mobile. Only the client-type GUIDs come
		/// from clientAppearanceTypes; all other values come from this row, so unset fields pass on
		/// as null.
		/// </summary>
		public IEnumerable<TTagAppearanceWithIcon> PrepareTags(BLGameClientAppearanceTypes clientAppearanceTypes)
		{
			var desktopTransport = new TTagAppearanceWithIcon()
			{
				color = DesktopColor,
				weight = DesktopWeight,
				backgroundColor = DesktopBackgroundColor,
				clientType = TLConverter.PrepareGuid(clientAppearanceTypes.DesktopClient),
				iconData = DesktopIconData,
				tag = Tag
			};

			var mobileTransport = new TTagAppearanceWithIcon()
			{
				color = MobileColor,
				weight = MobileWeight,
				backgroundColor = MobileBackgroundColor,
				clientType = TLConverter.PrepareGuid(clientAppearanceTypes.MobileClient),
				iconData = MobileIconData,
				tag = Tag
			};

			return new[] { desktopTransport, mobileTransport };
		}

		/// <summary>
		/// Type and the desktop fields are copied across; the mobile fields are not used.
		/// </summary>
		public BLTagAppearanceWithIcon GetDesktopTagAppearance()
		{
			return new BLTagAppearanceWithIcon(Type)
			{
				BackgroundColor = DesktopBackgroundColor,
				Color = DesktopColor,
				IconData = DesktopIconData,
				Weight = DesktopWeight,
				Tag = Tag
			};
		}
	}
}
