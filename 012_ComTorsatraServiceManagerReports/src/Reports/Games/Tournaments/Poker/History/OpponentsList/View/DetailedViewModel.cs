/*
 * Presents one player-opponent pair in the detailed panel. The constructor that takes a
 * DetailedModel derives the suspicion flags and the child view models for personal info, together
 * and apart statistics, and collective ROI. SetDetails is called afterwards with the separately
 * loaded details to fill in notes, hand counts, linked IPs and favourite-game texts. Those text
 * properties raise change notifications through SetPropertyValue, so bindings update when they are
 * filled after construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Personal;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Tournament;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View
{
	internal class DetailedViewModel : BaseViewModel
	{
		/// <summary>
		/// Kept for FormatFavoriteGame, which needs the server format provider and games
		/// dictionary; it is null after the parameterless constructor.
		/// </summary>
		private readonly DetailedModel model;

		/// <summary>
		/// Leaves every property except the two personal-info view models null or false, so
		/// SetDetails cannot be used on an instance built this way.
		/// </summary>
		public DetailedViewModel()
		{
			PlayerInfoViewModel = new PersonalInfoViewModel();
			OpponentInfoViewModel = new PersonalInfoViewModel();
		}

		public DetailedViewModel(DetailedModel model)
		{
			this.model = model;

			MoneyFormat = model.MoneyFormat;
			var suspicions = model.Suspicions;
			IsRegisteredSimultaneously = suspicions.Contains(TournamentOpponentSuspicions.RegisteredSimultaneously);
			IsSameCountry = suspicions.Contains(TournamentOpponentSuspicions.SameCountry);
			IsSameIp = suspicions.Contains(TournamentOpponentSuspicions.SameIp);
			// At least 20 games played together count as enough: 19 gives false and 20 gives true.
			IsGamesEnough = model.PlayerTogether.GamesNumber >= 20;

			PlayerInfoViewModel = new PersonalInfoViewModel(model.PlayerInfo, model);
			OpponentInfoViewModel = new PersonalInfoViewModel(model.OpponentInfo, model);
			PlayerTogetherViewModel = new TournamentTogetherViewModel(model.PlayerTogether, model.PlayerApart);
			OpponentTogetherViewModel = new TournamentTogetherViewModel(model.OpponentTogether, model.OpponentApart);
			PlayerApartViewModel = new TournamentViewModel(model.PlayerApart);
			OpponentApartViewModel = new TournamentViewModel(model.OpponentApart);
			CollectiveRoiTogether = new RoiViewModel(model.CollectiveRoiTogether, model.CollectiveRoiApart);
			CollectiveRoiApart = model.CollectiveRoiApart;
		}

		public IMoneyFormat MoneyFormat { get; }

		public bool IsRegisteredSimultaneously { get; }
		public bool IsSameCountry { get; }
		public bool IsSameIp { get; }
		public bool IsGamesEnough { get; }

		public PersonalInfoViewModel PlayerInfoViewModel { get; }
		public PersonalInfoViewModel OpponentInfoViewModel { get; }

		public TournamentTogetherViewModel PlayerTogetherViewModel { get; }
		public TournamentTogetherViewModel OpponentTogetherViewModel { get; }

		public TournamentViewModel PlayerApartViewModel { get; }
		public TournamentViewModel OpponentApartViewModel { get; }

		private string linkedIps;

		public string LinkedIps
		{
			get => linkedIps;
			private set => SetPropertyValue(ref linkedIps, value);
		}

		public RoiViewModel CollectiveRoiTogether { get; }
		public decimal? CollectiveRoiApart { get; }

		private string favoriteGamesTogether;

		public string FavoriteGamesTogether
		{
			get => favoriteGamesTogether;
			private set => SetPropertyValue(ref favoriteGamesTogether, value);
		}

		private string favoriteGamesHero;

		public string FavoriteGamesHero
		{
			get => favoriteGamesHero;
			private set => SetPropertyValue(ref favoriteGamesHero, value);
		}

		private string favoriteGamesOpponent;

		public string FavoriteGamesOpponent
		{
			get => favoriteGamesOpponent;
			private set => SetPropertyValue(ref favoriteGamesOpponent, value);
		}

		/// <summary>
		/// Must follow the model constructor. Notes for both players are taken from the together
		/// statistics, and both together view models get the same shared hand count.
		/// </summary>
		public void SetDetails(TournamentOpponentStatisticsDetails details)
		{
			PlayerInfoViewModel.SetNotes(details.PlayerTogether.Notes);
			OpponentInfoViewModel.SetNotes(details.OpponentTogether.Notes);
			PlayerTogetherViewModel.Hands = details.HandsNumber;
			OpponentTogetherViewModel.Hands = details.HandsNumber;
			LinkedIps = FormatLinkedIps(details.LinkedIps);
			FavoriteGamesTogether = FormatFavoriteGames(details.PlayerTogether.FavoriteGames);
			FavoriteGamesHero = FormatFavoriteGames(details.PlayerApart.FavoriteGames);
			FavoriteGamesOpponent = FormatFavoriteGames(details.OpponentApart.FavoriteGames);
		}

		private string FormatLinkedIps(IReadOnlyList<OpponentIp> linkedIps)
		{
			// A null or empty list yields null rather than an empty string.
			if (linkedIps is null || !linkedIps.Any())
				return null;

			var lines = linkedIps.Select(linkedIp =>
			{
				var ipLocation = linkedIp.Location;
				// Each IP becomes one line in the form address (region ISO code) country, region,
				// city.
				return $"{linkedIp.Ip} ({ipLocation.RegionIsoCode}) {ipLocation.Country}, {ipLocation.RegionName}, {ipLocation.City}";
			}).ToList();

			return StringUtils.GetMultiLineString(lines);
		}

		/// <summary>
		/// A null or empty list gives null; otherwise each game becomes one line, joined the same
		/// way as the linked IPs.
		/// </summary>
		private string FormatFavoriteGames(IReadOnlyList<OpponentFavoriteGame> favoriteGames)
		{
			if (favoriteGames is null || !favoriteGames.Any())
				return null;

			var lines = favoriteGames.Select(FormatFavoriteGame).ToList();

			return StringUtils.GetMultiLineString(lines);
		}

		/// <summary>
		/// Builds "name buy-in, caption" followed by ", attribute" for each attribute. For example,
		/// name A, caption B and attributes X and Y give "A &lt;buy-in&gt;, B, X, Y".
		/// </summary>
		private string FormatFavoriteGame(OpponentFavoriteGame favoriteGame)
		{
			var stringBuilder = new StringBuilder();

			stringBuilder.Append(favoriteGame.Name);
			stringBuilder.Append(" ");

			// The buy-in is formatted with the server's format provider from the model.
			var buyIn = favoriteGame.BuyIn.ToString(model.FormatProvider);
			stringBuilder.Append(buyIn);
			stringBuilder.Append(", ");

			// A favourite game unknown to the local games config leaves the caption empty instead
			// of failing the whole details formatting.
			var game = model.GamesDictionary.Values.FirstOrDefault(g => Equals(g.Guid, favoriteGame.GameId));
			stringBuilder.Append(game?.Caption);

			IReadOnlyCollection<string> attributes = favoriteGame.Attributes;
			if (attributes != null && attributes.Any())
			{
				foreach (string attribute in attributes)
				{
					stringBuilder.Append(", ");
					stringBuilder.Append(attribute);
				}
			}

			return stringBuilder.ToString();
		}
	}
}
