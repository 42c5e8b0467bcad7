/*
 * Top of the detail tree: rounds hold players, players hold turns and turns hold actions, with
 * per-player summaries alongside.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyHandDetails: TBaseTransportObject
    {
        public TRummyRound[] rounds;
        public TRummyPlayerSummary[] summaries;
    }
}
