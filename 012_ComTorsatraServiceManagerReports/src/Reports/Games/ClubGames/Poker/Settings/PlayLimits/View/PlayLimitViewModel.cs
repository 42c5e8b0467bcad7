/*
 * Holds the edit state for a single play limit. Three constructors fill it from a stored limit,
 * from a bare game type, or by copying another row, and the property setters flag the row as
 * changed and revalidate it. The seat choices come from the selected games through a per-game
 * maximum, so changing the games rebuilds them. Save turns the state back into a PlayLimit, and
 * GetSelected and PrepareSelected convert between an empty stored list and a selection that covers
 * every option.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View
{
  internal partial class PlayLimitViewModel : BaseValidateViewModel
  {
    private readonly BLBaseGUID gameType;
    /// <summary>
    /// Highest seat count for each game kind; GetAvailableSeats takes the largest value among the
    /// selected games.
    /// </summary>
    private readonly IReadOnlyDictionary<GameMetaType, int> maxSeats;
    private string description;
    private string name;
    private ObservableCollection<ItemViewModel<GameMetaType>> gameMetaTypeList;
    private IReadOnlyList<GameMetaType> games;
    private ObservableCollection<ItemViewModel<int>> seatsList;
    private IReadOnlyList<int> seats;
    private ObservableCollection<GuidItemViewModel> clientGroupList;
    private IReadOnlyList<BLBaseGUID> clients;
    private bool unlimited;
    private int limit;
    /// <summary>
    /// Value shown when no limit is stored; an unlimited row keeps this value in Limit while Save
    /// writes 0.
    /// </summary>
    private const int DEFAULT_LIMIT = 10;
    /// <summary>
    /// Shared setup for the public constructors: copies the seat maxima, builds the game kind and
    /// client group choices, and creates the player group picker, whose selection changes go to
    /// OnPlayerGroupsChanged.
    /// </summary>
    private PlayLimitViewModel(PlayLimitData data)
    {
      maxSeats = data.MaxSeats;
      gameMetaTypeList = ComboUtils.GetItemViewModels(data.GameMetaTypeNames);
      clientGroupList = ComboUtils.GetGuidItemViewModels(data.ClientGroupNames);
      PlayerGroupsViewModel = new PlayerGroupsViewModel
      {
        OnSelectedChanged = OnPlayerGroupsChanged
      };
      PlayerGroupsViewModel.SetPlayerGroupNames(data.PlayerGroupNames);
    }

    public PlayLimitViewModel(PlayLimitData data, PlayLimit playLimit): this(data)
    {
      Id = playLimit.Id;
      gameType = playLimit.GameType;
      IsDefault = playLimit.IsDefault;
      GameType = data.GameTypeNames[gameType];
      Name = playLimit.Name;
      // Games is set before Seats, so OnGamesChanged has already built the seat choices and
      // GetAvailableSeats sees the chosen games.
      Games = GetSelected(playLimit.Games, data.GameMetaTypeNames.Keys.ToList());
      Seats = GetSelected(playLimit.Seats, GetAvailableSeats());
      Clients = GetSelected(playLimit.Clients, data.ClientGroupNames.Keys.ToList());
      // A stored limit with no player groups applies to all of them, so every name is selected.
      if ((playLimit.PlayerGroups == null) || (playLimit.PlayerGroups.Count == 0))
      {
        PlayerGroupsViewModel.SelectedNames = data.PlayerGroupNames.ToList();
      }
      else
      {
        PlayerGroupsViewModel.SelectedNames = playLimit.PlayerGroups;
      }
      // A stored limit of 0 means unlimited, and the editor then shows DEFAULT_LIMIT; for example,
      // 0 loads as Unlimited with Limit 10.
      Unlimited = playLimit.Limit == 0;
      Limit = Unlimited ? DEFAULT_LIMIT : playLimit.Limit;
      // Each setter above flags a change, so the flag is cleared once the stored state has been
      // applied.
      IsNewOrChanged = false;
    }

    /// <summary>
    /// A null selection, an empty one, or one as long as the full list all mean every option.
    /// Example: stored games [] with 4 kinds available gives all 4.
    /// </summary>
    private static IReadOnlyList<T> GetSelected<T>(IReadOnlyList<T> selected, IReadOnlyList<T> all)
    {
      if ((selected == null) || !selected.Any() || (selected.Count == all.Count))
      {
        return all;
      }

      return selected;
    }

    public PlayLimitViewModel(PlayLimitData data, BLBaseGUID gameType): this(data)
    {
      this.gameType = gameType;
      GameType = data.GameTypeNames[gameType];
      Games = data.GameMetaTypeNames.Keys.ToList();
      Seats = GetAvailableSeats();
      Clients = data.ClientGroupNames.Keys.ToList();
      PlayerGroupsViewModel.SelectedNames = data.PlayerGroupNames.ToList();
      Limit = DEFAULT_LIMIT;
      IsNewOrChanged = true;
    }

    public PlayLimitViewModel(PlayLimitData data, PlayLimitViewModel playLimit): this(data)
    {
      // The copy gets no Id and is not default, so it is saved with a null Id, and DeleteLimit
      // would not record it.
      gameType = playLimit.gameType;
      GameType = data.GameTypeNames[gameType];
      Name = playLimit.Name + " (clone)";
      // The source row's lists are reused here, not copied.
      Games = playLimit.games;
      Seats = playLimit.seats;
      Clients = playLimit.clients;
      PlayerGroupsViewModel.SelectedNames = playLimit.PlayerGroupsViewModel.SelectedNames;
      Unlimited = playLimit.unlimited;
      Limit = playLimit.limit;
      IsNewOrChanged = true;
    }

    public BLBaseGUID Id { get; }

    public bool IsDefault { get; }

    public string GameType { get; }

    public string Description
    {
      get => description;
      set => SetPropertyValue(ref description, value);
    }
    
    public string Name
    {
      get => name;
      set
      {
        if (SetPropertyValue(ref name, value))
        {
          OnNameChanged();
        }
      }
    }

    public ObservableCollection<ItemViewModel<GameMetaType>> GameMetaTypeList
    {
      get => gameMetaTypeList;
      set => SetPropertyValue(ref gameMetaTypeList, value);
    }

    public IReadOnlyList<GameMetaType> Games
    {
      get => games;
      set
      {
        if (SetPropertyValue(ref games, value))
        {
          OnGamesChanged();
        }
      }
    }

    public ObservableCollection<ItemViewModel<int>> SeatsList
    {
      get => seatsList;
      set => SetPropertyValue(ref seatsList, value);
    }

    public IReadOnlyList<int> Seats
    {
      get => seats;
      set
      {
        if (SetPropertyValue(ref seats, value))
        {
          OnSeatsChanged();
        }
      }
    }

    public ObservableCollection<GuidItemViewModel> ClientGroupList
    {
      get => clientGroupList;
      set => SetPropertyValue(ref clientGroupList, value);
    }

    public IReadOnlyList<BLBaseGUID> Clients
    {
      get => clients;
      set
      {
        if (SetPropertyValue(ref clients, value))
        {
          OnClientsChanged();
        }
      }
    }

    public PlayerGroupsViewModel PlayerGroupsViewModel { get; }

    public bool Unlimited
    {
      get => unlimited;
      set
      {
        if (SetPropertyValue(ref unlimited, value))
        {
          OnUnlimitedChanged();
        }
      }
    }

    public int Limit
    {
      get => limit;
      set
      {
        if (SetPropertyValue(ref limit, value))
        {
          OnLimitChanged();
        }
      }
    }

    public bool IsNewOrChanged { get; private set; }

    private void OnNameChanged()
    {
      IsNewOrChanged = true;
      // Description mirrors the name, and it is the key whose validation runs every check in
      // ValidateProperty.
      Description = Name;
    }

    private IReadOnlyList<int> GetAvailableSeats()
    {
      // With games chosen, the ceiling is the largest maximum among them; before Games is first
      // set, every kind counts.
      int max = (games != null)
          ? maxSeats.Where(item => games.Contains(item.Key)).Max(item => item.Value)
          : maxSeats.Values.Max();
      // Range(2, max - 1) yields 2 through max; for example, max 9 gives 2, 3, ..., 9.
      return Enumerable.Range(2, max - 1).ToList();
    }

    /// <summary>
    /// The seat choices follow the selected games, so they are rebuilt and seats no longer offered
    /// leave the selection.
    /// </summary>
    private void OnGamesChanged()
    {
      IsNewOrChanged = true;
      var availableSeats = GetAvailableSeats();
      SeatsList = ComboUtils.GetItemViewModels(availableSeats.ToDictionary(seat => seat, seat => seat.ToString()));
      if (seats != null)
      {
        // Assigning Seats again re-runs OnSeatsChanged. Example: seats [2,6,9] with choices now up
        // to 6 become [2,6].
        Seats = seats.Where(availableSeats.Contains).ToList();
      }
    }

    private void OnSeatsChanged()
    {
      IsNewOrChanged = true;
    }

    private void OnClientsChanged()
    {
      IsNewOrChanged = true;
    }

    private void OnPlayerGroupsChanged()
    {
      IsNewOrChanged = true;
      // Validating Description runs the name, deleted group and limit checks together.
      Validate(nameof(Description));
    }

    private void OnUnlimitedChanged()
    {
      IsNewOrChanged = true;
      if (Unlimited)
      {
        // Switching to unlimited resets the hidden value to DEFAULT_LIMIT, so switching back
        // starts from 10 rather than 0.
        Limit = DEFAULT_LIMIT;
      }
      Validate(nameof(Description));
    }

    private void OnLimitChanged()
    {
      IsNewOrChanged = true;
      Validate(nameof(Description));
    }

    public PlayLimit Save()
    {
      // Deleted player groups are left out of the count that PrepareSelected compares against.
      var playerGroups = PlayerGroupsViewModel.Items.Where(playerGroup => !playerGroup.Deleted).ToList();
      // A limit of 0 is how an unlimited row is stored.
      return new PlayLimit(Id, false, gameType)
      {
        Name = Name,
        Games = PrepareSelected(games, gameMetaTypeList),
        Seats = PrepareSelected(seats, SeatsList),
        Clients = PrepareSelected(clients, clientGroupList),
        PlayerGroups = PrepareSelected(PlayerGroupsViewModel.SelectedNames, playerGroups),
        Limit = Unlimited ? 0 : Limit,
      };
    }

    /// <summary>
    /// Inverse of GetSelected: a selection that covers every option, or a null one, is stored as an
    /// empty list. Example: 3 of 3 clients selected saves []; 2 of 3 saves those 2.
    /// </summary>
    private static IReadOnlyList<T> PrepareSelected<T, V>(IReadOnlyList<T> selected, IReadOnlyCollection<V> all)
    {
      if ((selected == null) || (selected.Count == all.Count))
      {
        IReadOnlyList<T> result = new List<T>();
        return result;
      }

      return selected;
    }

    /// <summary>
    /// Description acts as a whole-row key: asking for it runs all three checks, while Name and
    /// Limit run only their own.
    /// </summary>
    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
      if ((propertyName == nameof(Name)) || (propertyName == nameof(Description)))
      {
        if (StringUtils.IsTrimmedEmptyString(Name))
        {
          yield return new ValidationError("Name can't be empty", false);
        }
      }
      if (propertyName == nameof(Description))
      {
        var selected = PlayerGroupsViewModel.SelectedItems;
        if (selected != null)
        {
          if (selected.Any(playerGroup => playerGroup.Deleted))
          {
            yield return new ValidationError("Deleted group can't be selected", false);
          }
        }
      }
      if ((propertyName == nameof(Limit)) || (propertyName == nameof(Description)))
      {
        // Only a limited row needs a nonzero value, so an unlimited row skips this check.
        if (!Unlimited && (Limit == 0))
        {
          yield return new ValidationError("Limit must be positive", false);
        }
      }
    }
    
  }
}
