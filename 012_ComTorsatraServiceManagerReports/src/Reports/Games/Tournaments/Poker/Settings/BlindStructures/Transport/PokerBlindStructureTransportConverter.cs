/*
 * Converts whole blind structures. The private constructor builds a PokerBlindStructure from a
 * TBlindStructure and exposes it as BlindStructure, which the repository reads after a fetch.
 * Static Convert builds the TBlindStructure sent on create and update. Levels go through
 * PokerBlindStructureLevelTransportConverter in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.Transport
{
    class PokerBlindStructureTransportConverter 
    {
        private PokerBlindStructureTransportConverter(TBlindStructure transport, IServer server)
        {
            BlindStructure = Create(transport);
        }

        public PokerBlindStructure BlindStructure { get; }

        private static PokerBlindStructure Create(TBlindStructure blindStructure)
        {
            // A null levels array becomes an empty level list, so the structure is still built.
            return new PokerBlindStructure(TLConverterBase.GetBaseGUID(blindStructure.guid), blindStructure.name,PokerBlindStructureLevelTransportConverter.Create(blindStructure.levels));
        }

        public static TBlindStructure Convert(PokerBlindStructure blindStructure)
        {
            return new TBlindStructure
            {
                guid = TLConverter.PrepareGuid(blindStructure.Id),
                name = blindStructure.Name,
                levels = PokerBlindStructureLevelTransportConverter.Convert(blindStructure.Levels.Cast<PokerBlindStructureLevel>()),
            };
        }
    }
}
