/*
 * Turns a monthly-revenue-from-players transport filter into display values for a report view. The
 * constructor formats every transport field once into readonly fields. Year/month, wallet, the
 * nullable short ID, countries and faces go through base-class formatters, and revenue categories
 * go through the local FormatGames. Properties then hands these out as label/value pairs in a
 * fixed order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers
{
	internal class BLMonthlyRevenueFromPlayersFilterView : BLBaseReportFilterView
	{
		private readonly string _yearMonthFilter;
		private readonly string _walletType;
		private readonly (bool IsAll, IReadOnlyList<string> Items)? _gameCategories;
		private readonly string _includePlayersWithoutRevenue;
		private readonly string _loginMask;
		private readonly string _nicknameMask;
		private readonly string _shortId;
		private readonly (bool IsAll, IReadOnlyList<string> Items)? _country;
		private readonly (bool IsAll, IReadOnlyList<string> Items)? _face;

		public BLMonthlyRevenueFromPlayersFilterView(TMonthlyRevenueFromPlayersFilterView transport, IServer server) : base(transport, server)
		{
			this._yearMonthFilter = FormatYearMonth(transport.year, transport.month);
			this._walletType = FormatWallet(transport.walletType);
			var gameTypes = FormatGames(transport.gameMetaTypes, transport.remoteGameIds);
			// Revenue type pairs the transport's allRevenueTypes flag with the formatted names, so
			// this value is never null, unlike country and face, whose nullability comes from
			// their formatters.
			this._gameCategories = (transport.allRevenueTypes, gameTypes);
			// Stored through bool.ToString(), so the view shows "True" or "False".
			this._includePlayersWithoutRevenue = transport.includePlayersWithoutRevenue.ToString();
			this._loginMask = transport.loginMask;
			this._nicknameMask = transport.nicknameMask;
			this._shortId = FormatNullable(transport.shortId);
			this._country = FormatCountries(transport.countries, transport.allCountries);
			this._face = FormatFaces(transport.faces, transport.allFaces);

		}

		/// <summary>
		/// Builds the display names in two passes: meta types mapped through
		/// GamesConfig.GameMetaTypesDictionary, then remote game ids mapped to the name of the
		/// remote system that owns them. If both arrays convert to null or empty, the result is an
		/// empty list.
		/// </summary>
		private IReadOnlyList<string> FormatGames(TGuid[] tGameMetaTypes, TGuid[] tRemoteGameIds)
		{
			var res = new List<string>();

			var metaTypes = TLConverterBase.GetGUIDsList(tGameMetaTypes);
			if (metaTypes != null && metaTypes.Any())
			{
				var converter = new GameMetaTypeEnumConverter(Constants.GameMetaTypes);

				foreach (var metaType in converter.CreateEnumList(metaTypes))
				{
					// An unmapped meta type aborts construction of the whole view with
					// TorsatraException instead of being skipped.
					if (!GamesConfig.GameMetaTypesDictionary.ContainsKey(metaType))
						throw new TorsatraException($"Unknown game: {metaType}");
					res.Add(GamesConfig.GameMetaTypesDictionary[metaType]);
				}
			}

			var remoteGames = TLConverterBase.GetGUIDsList(tRemoteGameIds);
			if (remoteGames != null && remoteGames.Any())
			{
				// Reverse index from remote game id to its system's name; Dictionary.Add throws
				// ArgumentException if the same id is listed under two systems.
				var dic = new Dictionary<BLBaseGUID, string>();
				foreach (var remoteSystemGames in GamesConfig.RemoteSystemGamesDictionary.Values)
					foreach (var remoteGameId in remoteSystemGames.Games.Keys)
						dic.Add(remoteGameId, remoteSystemGames.Name);

				foreach (var remoteGame in remoteGames)
				{
					// Unknown remote ids are skipped silently. The Contains check adds a system's
					// name once even when several of its games are selected; for example, two
					// games of one system give one entry.
					if (dic.TryGetValue(remoteGame, out var name) && !res.Contains(name))
						res.Add(name);
				}
			}

			return res;
		}

		#region Overrides of BLBaseReportFilterView

		/// <summary>
		/// A new list is built on each read.
		/// </summary>
		public override IReadOnlyList<(string Name, object Value)> Properties => new List<(string Name, object Value)>
		{
			("Reporting month", _yearMonthFilter),
			("Currency", _walletType),
			("Revenue type", _gameCategories),
			("Include players without revenue", _includePlayersWithoutRevenue),
			("Player login", _loginMask),
			("Player nickname", _nicknameMask),
			("Short ID", _shortId),
			("Player country", _country),
			("Face", _face),
		};

		#endregion
	}
}
