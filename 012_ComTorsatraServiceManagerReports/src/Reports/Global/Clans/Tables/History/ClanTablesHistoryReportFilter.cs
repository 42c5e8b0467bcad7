/*
 * Abstract base for the clan tables history filters that adds a free-text Creator criterion to the
 * poker table history filter. Subclasses add their owner criteria in InitFilter and then call this
 * InitFilter. It writes creator into the transport filter before handing on to the base.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using System.Runtime.CompilerServices;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;
using TPokerTable = Com.Torsatra.ServiceManager.TransportLayer.TPokerTable;
using TBaseFilter = Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter;
using TPokerTableFilter = Com.Torsatra.ServiceManager.TransportLayer.TPokerTableFilter;
using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
using StreamingContext = System.Runtime.Serialization.StreamingContext;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

internal abstract class ClanTablesHistoryReportFilter : PokerTableHistoryForServerReportFilter
{
    protected ClanTablesHistoryReportFilter(IServer server) : base(server)
    {
    }

    protected ClanTablesHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    protected ClanTablesHistoryReportFilter()
    {
    }

    #region Filter properties

    [FilterCategory]
    [DisplayText("Creator")]
    [EditMaskString(EditMaskKeys.Someone)]
    public string Creator { get; set; }

    #endregion

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        ((TPokerTableFilter)baseFilter).creator = TLConverter.PrepareString(this.Creator);
        // Calling the base last lets it fill the shared poker table criteria after creator is set.
        return base.InitFilter(baseFilter);
    }
}
