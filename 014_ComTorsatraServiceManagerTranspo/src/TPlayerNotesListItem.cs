/*
 * One note in a list: the author and the opponent, each as a TGuid plus a login, an optional date,
 * a mark and the text.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotesListItem : TIdentifiableTransportObject
    {
        public TGuid authorGuid;
        public string authorLogin;
        public DateTime? date;
        public string mark;
        public TGuid opponentGuid;
        public string opponentLogin;
        public string text;
    }
}
