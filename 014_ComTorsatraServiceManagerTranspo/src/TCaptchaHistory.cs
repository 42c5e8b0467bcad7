/*
 * Captcha history for one game session: the player, table name or tournament caption, client and
 * OS type GUIDs, the array of rows, and a flag for whether a captcha can be asked.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCaptchaHistory : TBaseTransportObject
    {
        public bool canAskCaptcha;
        public TGuid? clientType;
        public TGuid? gameSessionGuid;
        public TGuid? operatingSystemType;
        public TPublicPlayerInfo? player;
        public TCaptchaHistoryRow[]? rows;
        public string? tableName;
        public TTournamentCaptionData? tournamentCaption;
    }

}
