/*
 * Table cell describing a player in a hand: gamer, nickname and face, status flags such as bot,
 * busted, sit-out and winner, the last captcha and ban, and third-party software TGuids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerInfoCell : TCell
    {
        public bool bot;
        public bool bountyJpWin;
        public bool busted;
        public bool disconnectionProtected;
        public string face;
        public TGamer gamer;
        public bool hud;
        public bool koWin;
        public TCaptcha lastCaptcha;
        public TBanInfo lastSetBan;
        public string nickname;
        public bool sitOut;
        public TGuid[] thirdPartySoft;
        public bool winner;
    }
}
