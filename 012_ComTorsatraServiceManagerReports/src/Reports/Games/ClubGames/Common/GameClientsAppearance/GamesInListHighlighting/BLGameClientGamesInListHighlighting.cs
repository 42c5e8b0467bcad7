/*
 * Holds the tag highlighting rows of the games-in-list appearance section and converts them to and
 * from the transport form. Loading groups each of the three transport arrays by tag text into one
 * row per tag. Each row takes its desktop and mobile formatting from entries whose client type
 * matches the configured client. Saving filters the rows by tag type and flattens each row back
 * into per-client entries, then lets the base section fill its shared fields.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting
{
	internal class BLGameClientGamesInListHighlighting : BLGameClientAppearanceSection, ITransportable<TGameClientGamesInListHighlighting>
	{
		private readonly BLGameClientAppearanceTypes clientAppearanceTypes;
		private readonly List<ClientsTagAppearanceRow> tags;
		public BLGameClientGamesInListHighlighting(BLGameClientAppearanceTypes clientTypes)
		{
			clientAppearanceTypes = clientTypes;
			tags = new List<ClientsTagAppearanceRow>();
		}

		public BLGameClientGamesInListHighlighting(TGameClientGamesInListHighlighting transport, BLGameClientAppearanceTypes clientTypes) : base(transport)
		{
			clientAppearanceTypes = clientTypes;
			tags = new List<ClientsTagAppearanceRow>();
			// Rows are appended in this order: custom tags, then table attributes, then tournament
			// attributes. Tags and GetDesktopTags keep that order.
			GetTags(transport.customTags, TagType.CustomTag);
			GetTags(transport.tableAttributes, TagType.TableAttribute);
			GetTags(transport.tournamentAttributes, TagType.TournamentAttribute);
		}

		public IReadOnlyList<ClientsTagAppearanceRow> Tags => tags.AsReadOnly();

		public void SetTags(IReadOnlyList<ClientsTagAppearanceRow> tags)
		{
			// This replaces the whole list. Its elements are copied in, so later changes to the
			// caller's list do not reach this section.
			this.tags.Clear();
			this.tags.AddRange(tags);
		}
		
		public TGameClientGamesInListHighlighting CreateTransport()
		{
			var transport = new TGameClientGamesInListHighlighting
			{
				customTags = PrepareTags(TagType.CustomTag),
				tableAttributes = PrepareTags(TagType.TableAttribute),
				tournamentAttributes = PrepareTags(TagType.TournamentAttribute)
			};
			InitTransport(transport);
			return transport;
		}

		private void GetTags(TTagAppearanceWithIcon[] transport, TagType type)
		{
			// A null array adds no rows.
			if (transport == null)
				return;
			// Example: entries (A, desktop), (A, mobile), (B, desktop) give two rows, A with both
			// formats and B with desktop only. An entry matching neither client adds no
			// formatting, but its tag still gets a row.
			foreach (var tagGroup in transport.GroupBy(group => group.tag))
			{
				var newTag = new ClientsTagAppearanceRow(type)
				{
					Tag = tagGroup.Key
				};
				foreach (var tag in tagGroup)
				{
					var clientGuid = TLConverterBase.GetBaseGUID(tag.clientType);

					if (Equals(clientGuid, clientAppearanceTypes.DesktopClient))
						newTag.SetDesktopFormatting(tag);

					if (Equals(clientGuid, clientAppearanceTypes.MobileClient))
						newTag.SetMobileFormatting(tag);
				}
				tags.Add(newTag);
			}
		}

		public List<BLTagAppearanceWithIcon> GetDesktopTags()
		{
			return tags.Select(tag => tag.GetDesktopTagAppearance()).ToList();
		}

		private TTagAppearanceWithIcon[] PrepareTags(TagType type)
		{
			return tags
				.Where(tag => tag.Type == type)
				.SelectMany(tag => tag.PrepareTags(clientAppearanceTypes)).ToArray();
		}
	}
}
