/*
 * Filter for the tournament statistics report that adds player login, nickname and face selection
 * to the inherited statistics criteria. GetTransport builds a TPokerTournamentStatisticsFilter,
 * copies the face names and both upload filters into it, then hands it to the inherited InitFilter
 * for the remaining criteria.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using UploadFilter_Attribute = Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.QueryFilterSelectorAttribute;
using UploadFilter_Key = Com.Torsatra.ServiceManager.Reports.Common.UploadFilter.QueryFilterTypeKey;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;

[ClassVersion("1.6")]
[Serializable]
[Paging]
internal class PokerTournamentStatisticsReportFilter : BasePokerTournamentStatisticsReportFilter
{
    /// <summary>
    /// Each backing field is tagged with its query filter key: HistoryGamerLogin here and
    /// HistoryGamerNickname for playerNickname.
    /// </summary>
    [UploadFilter_Attribute(UploadFilter_Key.HistoryGamerLogin)]
    private UploadFilterData<string> playerLogin;

    [UploadFilter_Attribute(UploadFilter_Key.HistoryGamerNickname)]
    private UploadFilterData<string> playerNickname;

    protected PokerTournamentStatisticsReportFilter()
    {
    }

    protected PokerTournamentStatisticsReportFilter(IServer server) : base(server)
    {
    }

    /// <summary>
    /// Deserialization constructor for this [Serializable] type. It reads nothing itself and leaves
    /// all restoring to the base constructor.
    /// </summary>
    protected PokerTournamentStatisticsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.UploadFilter)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin
    {
        get => playerLogin;
        set => playerLogin = value;
    }

    [FilterCategory]
    [DisplayText("Nickname")]
    [EditMaskString(EditMaskKeys.UploadFilter)]
    [UploadFilterDataText("nicknames")]
    public UploadFilterData<string> PlayerNickname
    {
        get => playerNickname;
        set => playerNickname = value;
    }

    [FilterCategory]
    [DisplayText("Face")]
    public FaceFilter Face { get; set; }

    public override object GetTransport()
    {
        // The nickname and login transport objects are created empty first, because
        // SetUploadFilterData is given these existing objects to write into and its result is not
        // used.
        var transport = new TPokerTournamentStatisticsFilter
        {
            faces = Face.PrepareNetworkNamesArray(),
            playerNickname = new THistoryGamerNickname(),
            playerLogin = new THistoryGamerLogin()
        };
        this.SetUploadFilterData(PlayerNickname, transport.playerNickname);
        this.SetUploadFilterData(PlayerLogin, transport.playerLogin);
        // The inherited InitFilter fills the shared criteria, and its result is what this method
        // returns.
        return InitFilter(transport);
    }

    public override string[] GetOrderProperties()
    {
        // The names are plain strings, and several of them, such as StartDate, TourneyTypes and
        // Tags, are not declared in this class.
        return new[]
        {
            "StartDate", "EndDate", "Face", "PlayerLogin", "PlayerNickname", "TourneyTypes", "Games",
            "BuyInCost", "Wallets", "Seats", "TournamentAttributes", "HandAttributes", "Tags", "Tournaments", "Net", "Roi", "Hands", "Vpip", "Pfr", "ThreeBetPf", "AttSteal", "FoldSteal", "StealFromCo", "StealFromBtn", "SbFoldSteal", "BbFoldSteal", "BtnFold3Bet",
            "FoldPfAfterR", "Cbet", "RaiseFcBet", "Call3Bet", "Fold3Bet", "Fold4Bet", "Fold5Bet", "FoldPostF", "CallPostF", "RaisePostF", "TotalAf", "WentToSd", "WonAtSd"
        };
    }
}
