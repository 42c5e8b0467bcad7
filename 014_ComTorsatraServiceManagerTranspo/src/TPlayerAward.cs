/*
 * A medal awarded to a player, flattened for display: medal and grantee ids with their names, a
 * comment, an optional date, and the player's id, login, face and short id.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAward : TIdentifiableTransportObject
    {
        public string comment;
        public DateTime? date;
        public TGuid granteeId;
        public string granteeName;
        public TGuid medalId;
        public string medalName;
        public string playerFace;
        public TGuid playerId;
        public string playerLogin;
        public int playerShortId;
    }
}
