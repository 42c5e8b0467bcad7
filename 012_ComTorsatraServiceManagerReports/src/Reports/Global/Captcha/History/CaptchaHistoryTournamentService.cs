/*
 * Works like the game-session variant, but the history is keyed by a tournament player id and the
 * request goes through the tournament action logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal class CaptchaHistoryTournamentService : CaptchaHistoryService
    {
        private readonly BLBaseGUID tournamentPlayerId;
        
        public CaptchaHistoryTournamentService(BLBaseGUID tournamentPlayerId, IServer server, IDataForBunUnbanAction player) : base(server, player)
        {
            this.tournamentPlayerId = tournamentPlayerId;
        }

        public override void GetCaptchaHistory()
        {
            // Reports through the same base handler as the table variant, so the presenter handles
            // both kinds alike.
            repository.GetCaptchaHistoryForTournamentPlayer(tournamentPlayerId, OnGetCaptchaHistoryCompleted);
        }
        public override void AskCaptcha()
        {
            // With no player data the click does nothing.
            if (player != null)
            {
                AskCaptchaTournamentActionLogic.Call(player, true);
            }
        }
    }
}
