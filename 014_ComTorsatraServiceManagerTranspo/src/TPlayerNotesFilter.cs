/*
 * Filter that narrows notes by date period, text, login and player TGuids; marks and faces are
 * arrays, so several values can be given at once.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotesFilter : TBaseFilter
    {
        public TDateRange datePeriod;
        public string[] faces;
        public TGamerLogin login;
        public string[] mark;
        public TGuid[] playerGuids;
        public string text;
    }
}
