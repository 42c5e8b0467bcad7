/*
 * Filter for the clan tables history across the server. The clan can be given as text, as a GUID,
 * or both, together with a currency wallet selection and the inherited creator and poker table
 * criteria. Both clan values go into the transport filter's owner fields before the base filters
 * add theirs.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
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
internal class ClanTablesHistoryReportServerFilter : ClanTablesHistoryReportFilter
{
    #region Ctor

    public ClanTablesHistoryReportServerFilter(IServer server) : base(server)
    {
    }

    public ClanTablesHistoryReportServerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    public ClanTablesHistoryReportServerFilter(): base() 
    {
    }

    #endregion

    #region Filter properties

    [FilterCategory]
    [DisplayText("Clan")]
    [EditMaskString(EditMaskKeys.ReportClan)]
    public string Clan { get; set; }

    [FilterCategory]
    [DisplayText("Currency")]
    [FeatureNot(FeatureKeys.CGCLUBS_SPECIFIC)]
    public WalletGroupedMultiSelector Currency
    {
        get { return base.Wallets; }
        set { base.Wallets = value; }
    }

    /// <summary>
    /// The attribute targets the backing field, so ClanId is not serialized and is back at its
    /// default after deserialization. The Clan text does survive.
    /// </summary>
    [field: NonSerialized]
    public BLBaseGUID ClanId { get; set; }

    #endregion

    protected override TransportLayer.TBaseFilter InitFilter(TransportLayer.TBaseFilter baseFilter)
    {
        // The cast throws unless a TPokerTableFilter is passed.
        var pokerTableFilter = ((TPokerTableFilter)baseFilter);

        // Clan text goes to owner and ClanId goes to ownerGuids. Neither replaces the other, so
        // both are sent.
        pokerTableFilter.owner = TLConverter.PrepareString(this.Clan);
        pokerTableFilter.ownerGuids = TLConverter.PrepareGUIDArray(this.ClanId);

        return base.InitFilter(baseFilter);
    }

    public override string[] GetOrderProperties()
    {
        // Currency comes right after DatePeriod, and Clan comes right after Creator.
        return new[]
        {
            nameof(this.DatePeriod),
            nameof(this.Currency),
            nameof(this.GameType),
            nameof(this.HighStakes),
            nameof(this.Creator),
            nameof(this.Clan),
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
