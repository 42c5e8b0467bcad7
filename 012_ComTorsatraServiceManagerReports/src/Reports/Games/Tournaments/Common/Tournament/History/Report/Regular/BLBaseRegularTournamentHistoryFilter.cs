/*
 * Filter for regular tournament history reports, built on the sit'n'go filter. It adds a schedule
 * type selector and a grouped tournament attribute selector, and relabels inherited fields such as
 * the player count, tournament ID and setting ID. When built for a server, it marks the filter as
 * the regular tourney type. When the request is prepared, InitFilter copies the two new selections
 * into the transport filter and then lets the base fill the rest.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;

internal abstract class BLBaseRegularTournamentHistoryFilter : BLBaseSitNGoHistoryFilter
{
    [DictionarySelector("DYID_SCHEDULE_TYPE", true)]
    private TypesSelector scheduleType;

    [TournamentGroupSelector(TournamentAttributeGroup.Gameplay, TournamentAttributeGroup.Seats, TournamentAttributeGroup.OfcFantasy, TournamentAttributeGroup.Contributions, TournamentAttributeGroup.Prizes, TournamentAttributeGroup.Satellites, TournamentAttributeGroup.Other)]
    [ExcludeTournamentGroupSelector(TournamentAttribute.TournamentJackpot)]
    private TournamentGroupAttributesMultiSelector tournamentAttribute;

    /// <summary>
    /// Hides the inherited Players only to change its label and edit mask; the value is still
    /// stored in the base property.
    /// </summary>
    [FilterCategory]
    [DisplayText("Min players")]
    [EditMaskString(EditMaskKeys.numbersOnlyLegalFormula)]
    public new BLLongRange Players
    {
        get
        {
            return base.Players;
        }
        set
        {
            base.Players = value;
        }
    }

    [FilterCategory]
    [DisplayText("Schedule type")]
    public TypesSelector ScheduleType
    {
        get
        {
            return scheduleType;
        }
        set
        {
            scheduleType = value;
        }
    }

    /// <summary>
    /// Reads and writes the inherited TournamentHistoryId; only the label and the non-empty GUID
    /// list mask are new here.
    /// </summary>
    [FilterCategory]
    [DisplayText("Tournament ID")]
    [EditMaskString(EditMaskKeys.NonEmptyGuidsList)]
    public string TournamentId
    {
        get
        {
            return TournamentHistoryId;
        }
        set
        {
            TournamentHistoryId = value;
        }
    }

    [FilterCategory]
    [DisplayText("Tournament setting ID")]
    [EditMaskString(EditMaskKeys.NonEmptyGuidsList)]
    public string TournamentSettingId
    {
        get
        {
            return SettingIdString;
        }
        set
        {
            SettingIdString = value;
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

    protected override bool SendFutureToDateTime => true;

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        // The caller must pass a TPokerTournamentHistoryFilter; any other type throws
        // InvalidCastException here.
        TPokerTournamentHistoryFilter historyFilter = (TPokerTournamentHistoryFilter)(object)baseFilter;
        historyFilter.scheduleType = TLConverter.PrepareSelected(scheduleType);
        historyFilter.attributes = TLConverter.PrepareAttributeStates(tournamentAttribute.States);

        // The base then fills its own fields on the same object, and its result is returned.
        return base.InitFilter(baseFilter);
    }

    protected BLBaseRegularTournamentHistoryFilter()
    {
    }

    protected BLBaseRegularTournamentHistoryFilter(IServer server)
        : base(server)
    {
        // Takes the Regular tourney type from the session constants cached for this server and
        // stores it in the inherited tourneyType field.
        BLConstants constants = SessionDataCache.Instance[server].Constants;
        tourneyType = constants.TourneyTypes.Regular;
    }

    /// <summary>
    /// This constructor itself reads nothing from the serialization info; all restoring is left to
    /// the base.
    /// </summary>
    protected BLBaseRegularTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }
}
