/*
 * Report filter for rake structures by used status and name. GetTransport turns it into a
 * TRakeStructureFilter transport. It is serializable, with a constructor for deserialization and a
 * protected parameterless one.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

[Serializable]
[NoPaging]
[ClassVersion("1.4")]
class BLRakeStructureFilter : BLReportBaseFilter
{
    /// <summary>
    /// The selector's two labels match the Used and Not used status text of rake structure list
    /// items.
    /// </summary>
    [BooleanSelector("Used", "Not used")]
    private BooleanSelector active;
    private string name;

    protected BLRakeStructureFilter(IServer server)
        : base(server)
    {
    }

    /// <summary>
    /// Constructor for deserialization
    /// </summary>
    /// <param name="si">Serialization info</param>
    /// <param name="ctx">Streaming context</param>
    protected BLRakeStructureFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }

    [FilterCategory]
    [DisplayText("Status")]
    public BooleanSelector Active
    {
        get => active;
        set => active = value;
    }

    [FilterCategory]
    [DisplayText("Name")]
    [EditMaskString(EditMaskKeys.NameString)]
    public string Caption
    {
        // Caption is the public name for the name field and is the name listed in
        // GetOrderProperties.
        get => name;
        set => name = value;
    }

    public override object GetTransport()
    {
        var transport = new TRakeStructureFilter();
        transport.active = active.Selected;
        transport.name = TLConverter.PrepareString(name);
        // Status and name are set first, then the transport is passed to the base class's
        // InitFilter.
        InitFilter(transport);
        return transport;
    }

    public override string[] GetOrderProperties()
    {
        // Lists the public property names Caption and Active, not the field names.
        return new[] { "Caption", "Active" };
    }

    protected BLRakeStructureFilter()
    {
    }
}
