/*
 * Converts a Chinese poker points structure to TChinesePokerPointsStructure and back. The outgoing
 * direction is the static ConvertToTransport. The incoming direction runs in the private
 * constructor, which builds PointsStructure from the transport's guid, name and points. The
 * repository reads that property after a fetch.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.Transport;

internal class ChinesePokerPointsStructureTransportConverter
{
    private ChinesePokerPointsStructureTransportConverter(TChinesePokerPointsStructure chinesePokerPointsStructure, IServer server)
    {
        PointsStructure = Create(chinesePokerPointsStructure);
    }

    public ChinesePokerPointsStructure PointsStructure { get; }

    private static ChinesePokerPointsStructure Create(TChinesePokerPointsStructure chinesePokerPointsStructure)
    {
        return new ChinesePokerPointsStructure(chinesePokerPointsStructure.guid.GetBaseGUID(), chinesePokerPointsStructure.name,
            chinesePokerPointsStructure.points.Create());
    }

    public static TChinesePokerPointsStructure ConvertToTransport(ChinesePokerPointsStructure chinesePokerPointsStructure)
    {
        var chinesePokerPointsStructureTransport = new TChinesePokerPointsStructure
        {
            guid = chinesePokerPointsStructure.Id.PrepareGuid(),
            name = chinesePokerPointsStructure.Name,
            points = chinesePokerPointsStructure.Levels.Cast<ChinesePokerPointsStructureLevel>().Convert()
        };

        return chinesePokerPointsStructureTransport;
    }
}
