/*
 * Read-only list row for one rake structure, taking its name and active flag from a
 * TRakeStructureListItem and showing them as Name and Status columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;

[ClassVersion("1.2")]
class BLRakeStructureListItem : BLReportBase
{
    private readonly string name;
    private readonly string status;

    protected BLRakeStructureListItem(TRakeStructureListItem transport, IServer server)
        : base(transport, server)
    {
        name = transport.name;
        // The flag becomes the same Used or Not used text that the filter's status selector shows.
        status = transport.active ? "Used" : "Not used";
    }

    [CommonCategory]
    [DisplayText("Name")]
    public string Name => name;

    [CommonCategory]
    [DisplayText("Status")]
    public string Status => status;

    public override string GetCaption()
    {
        return "Rake Structure";
    }

    public override string[] GetOrderProperties()
    {
        return new[] { "Name", "Status" };
    }

    protected BLRakeStructureListItem()
    {
    }
}
