/*
 * Extends a history hand with a match number, cap and point score money, royalty and scoring
 * types, and an array of disconnection-protected player strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChinesePokerHand : THistoryHand
    {
        public TMoney cap;
        public string[] disconnectionProtectedPlayers;
        public long matchNumber;
        public TMoney pointScore;
        public TGuid royaltyType;
        public TGuid scoringType;
    }
}
