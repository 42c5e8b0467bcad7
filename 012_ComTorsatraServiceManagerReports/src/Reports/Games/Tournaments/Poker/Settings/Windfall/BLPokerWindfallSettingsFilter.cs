/*
 * Holds the search criteria for the windfall settings report and turns them into the transport
 * filter sent to the server. Most user-facing properties wrap private fields; the setting ID
 * instead reads and writes the inherited SettingId. GetTransport copies the jackpot name, the
 * attribute states and the wallet-dependent game names into a new windfall transport filter, then
 * calls InitFilter on it. The server constructor fixes the tourney type to Windfall for that
 * server.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.TransportLayer;
using BaseGamesMultiSelector = Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.BaseGamesMultiSelector;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall;

[Paging]
[Serializable]
[ClassVersion("1.9")]
internal class BLPokerWindfallSettingsFilter : BLBaseTournamentSettingsFilter
{
    [FilterCategory]
    [DisplayText("Game")]
    public PokerWindfallGamesMultiSelector GameType
    {
        get
        {
            return gameType;
        }
        set
        {
            gameType = value;
        }
    }
    /// <summary>
    /// Has no backing field of its own: every edit is stored straight into the inherited SettingId.
    /// </summary>
    [FilterCategory]
    [DisplayText("Windfall setting ID")]
    [EditMaskString(EditMaskKeys.LatinExtend)]
    public string WindfallSettingId
    {
        get
        {
            return SettingId;
        }
        set
        {
            SettingId = value;
        }
    }
    /// <summary>
    /// Exposes the same gameType object through the base type, so GetTransport and any code that
    /// uses GamesSelector see the games chosen in GameType.
    /// </summary>
    public override BaseGamesMultiSelector GamesSelector
    {
        get
        {
            return gameType;
        }
    }
    [FilterCategory]
    [DisplayText("Tournament jackpot")]
    [EditMaskString(EditMaskKeys.SignedText)]
    public string TournamentJackpotName
    {
        get
        {
            return tournamentJackpotName;
        }
        set
        {
            tournamentJackpotName = value;
        }
    }
    [FilterCategory]
    [DisplayText("Attribute")]
    public TournamentGroupAttributesMultiSelector Attribute
    {
        get
        {
            return tournamentAttribute;
        }
        set
        {
            tournamentAttribute = value;
        }
    }
    [FilterCategory]
    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public WalletGroupedMultiSelector Wallets
    {
        get
        {
            return wallets;
        }
        set
        {
            wallets = value;
        }
    }
    public override object GetTransport()
    {
        TWindfallTournamentSettingsFilter twindfallTournamentSettingsFilter = new TWindfallTournamentSettingsFilter();
        twindfallTournamentSettingsFilter.tournamentJackpotName = TLConverter.PrepareString(tournamentJackpotName);
        twindfallTournamentSettingsFilter.attributes = TLConverter.PrepareAttributeStates(tournamentAttribute.States);
        // The selected wallet ids are passed to the games selector, so the game names sent depend
        // on both the Game and the Currency choices.
        twindfallTournamentSettingsFilter.gameNames = GamesSelector.GetGameNames(wallets.GetSelectedIds()).ToArray();
        // Called last, on the transport that already holds the windfall-specific fields; that same
        // object is then returned.
        InitFilter(twindfallTournamentSettingsFilter);
        return twindfallTournamentSettingsFilter;
    }

    /// <summary>
    /// Entries are property names given as strings, so renaming a property means changing the
    /// matching string here. Caption, BuyInCost and several others are not declared in this class
    /// and must resolve to inherited properties.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new string[]
        {
            "WindfallSettingId",
            "Caption",
            "BountyJpName",
            "GameType",
            "Wallets",
            "BuyInCost",
            "BuyInPrizeFee",
            "BuyInFee",
            "BountyJpFee",
            "Status",
            "TournamentJackpotName",
            "Tags",
            "Attribute"
        };
    }

        
    public BLPokerWindfallSettingsFilter(IServer server): base(server)
    {
        // Sets the inherited tourneyType to the Windfall constant from this server's cached
        // constants, so every filter built this way carries that type.
        tourneyType = SessionDataCache.Instance[server].Constants.TourneyTypes.Windfall;
    }
        
    protected BLPokerWindfallSettingsFilter(SerializationInfo si, StreamingContext ctx): base(si, ctx)
    {
    }
        
    /// <summary>
    /// Leaves tourneyType and all selectors at their defaults, unlike the server constructor.
    /// </summary>
    protected BLPokerWindfallSettingsFilter()
    {
    }
        
        
    private PokerWindfallGamesMultiSelector gameType;
    [GeneralCurrencySelector(false)]
    private WalletGroupedMultiSelector wallets;
    private string tournamentJackpotName;

    /// <summary>
    /// The attributes limit the selector to the Seats and OfcFantasy groups, minus Seats10Max, plus
    /// the listed individual attributes such as DealMaking and BombPot.
    /// </summary>
    [TournamentGroupSelector(TournamentAttributeGroup.Seats, TournamentAttributeGroup.OfcFantasy)]
    [ExcludeTournamentGroupSelector( TournamentAttribute.Seats10Max)]
    [IncludeTournamentGroupSelector(TournamentAttribute.DealMaking, 
        TournamentAttribute.TournamentJackpot, TournamentAttribute.ButtonBlind, TournamentAttribute.AllInTournament, TournamentAttribute.Flipout,
        TournamentAttribute.AllInOrFold, TournamentAttribute.BombPot)]
    private TournamentGroupAttributesMultiSelector tournamentAttribute;
}
