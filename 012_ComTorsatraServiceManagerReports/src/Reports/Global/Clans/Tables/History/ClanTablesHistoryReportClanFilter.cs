/*
 * Filter for the clan tables history that narrows results to a list of owner clan GUIDs, given
 * through IGUIDListFilter.Ids. This applies on top of the creator and other criteria of the base
 * filters. Paging and serialization come from its attributes and base constructors.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using System;
using System.Runtime.CompilerServices;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;
using TPokerTable = Com.Torsatra.ServiceManager.TransportLayer.TPokerTable;
using TBaseFilter = Com.Torsatra.ServiceManager.TransportLayer.TBaseFilter;
using TPokerTableFilter = Com.Torsatra.ServiceManager.TransportLayer.TPokerTableFilter;
using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
using StreamingContext = System.Runtime.Serialization.StreamingContext;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

[Serializable]
[Paging]
[ClassVersion("1.2")]
internal class ClanTablesHistoryReportClanFilter : ClanTablesHistoryReportFilter, IGUIDListFilter
{
    #region Constructors

    protected ClanTablesHistoryReportClanFilter(IServer server): base(server)
    {
    }

    protected ClanTablesHistoryReportClanFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    protected ClanTablesHistoryReportClanFilter()
    {
    }

    #endregion
    
    /// <summary>
    /// Owner GUIDs to filter by. They are sent as ownerGuids when the transport filter is built.
    /// </summary>
    public BLGUIDList Ids { get; set; }

    /// <summary>
    /// The transport filter must be a TPokerTableFilter, or the cast throws. ownerGuids is set
    /// first, and then the base sets creator and the remaining criteria.
    /// </summary>
    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        ((TPokerTableFilter)baseFilter).ownerGuids = TLConverter.PrepareGUIDArray(this.Ids);
        return base.InitFilter(baseFilter);
    }

    public override string[] GetOrderProperties()
    {
        // Unlike the server filter, this list has no Clan or Currency entry, because the clans
        // come from Ids.
        return new[]
        {
            nameof(this.DatePeriod),
            nameof(this.GameType),
            nameof(this.HighStakes),
            nameof(this.Creator),
            nameof(this.TableName),
            nameof(this.Attributes),
            nameof(this.Tags),
            nameof(this.JackpotName),
            nameof(this.Hand),
            nameof(this.Nickname),
            nameof(this.PlayerLogin),
            nameof(this.Status)
        };
    }
}
