/*
 * Selects rummy tables by table id or name, game names and settings ids, share types, captcha
 * results, date period, stake range and player login, nickname or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyTableFilter : TBaseFilter
    {
        public TGuid[] captchaResults;
        public TDateRange datePeriod;
        public string[] gameNames;
        public TGuid[] gameTableSettingsIds;
        public TGamerLogin login;
        public TGamerNickname nickname;
        public TGuid[] shareTypes;
        public TGamerShortId shortId;
        public TDecimalRange stake;
        public TGuid tableId;
        public string tableName;
    }
}
