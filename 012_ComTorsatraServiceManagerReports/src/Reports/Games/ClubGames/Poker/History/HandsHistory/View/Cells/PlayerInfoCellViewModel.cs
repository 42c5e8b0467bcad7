/*
 * Builds the player cell of a hand history row. It holds the nickname, an explore command when a
 * gamer object is attached, and status flags for winning, third-party software, captcha, ban,
 * kick, disconnection protection, sit-out and several win markers. It also builds a tooltip from
 * the same captcha and ban data.
 */
using System;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class PlayerInfoCellViewModel : CellViewModel
    {
        public PlayerInfoCellViewModel(BLPlayerInfoCell cell, BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses) : base(cell)
        {
            // Only a cell whose Gamer is a BLGamer becomes explorable; otherwise the nickname
            // comes from the cell and ExploreCommand stays null.
            if (cell.Gamer is BLGamer gamer)
            {
                Nickname = gamer.Nickname;
                ExploreCommand = new DelegateCommand(() => OpenExplorerService.ExploreGamer(gamer));
                IsExplorable = true;
            }
            else
            {
                Nickname = cell.Nickname;
            }

            Winner = cell.Winner;
            ThirdPartySoft = cell.ThirdPartySoft.Any();

            var captcha = cell.LastCaptcha;

            // The static Equals accepts a missing captcha, so with no captcha both flags are
            // false.
            CaptchaPassed = Equals(captchaResults.Passed, captcha?.Status);
            CaptchaFailed = Equals(captchaResults.Failed, captcha?.Status);

            var ban = cell.LastSetBan;

            // At most one of Kicked, BannedActive and BannedExpired is set. A kick-from-tournament
            // type wins whatever the status, then an active status, and any other status counts as
            // expired.
            if (ban != null)
            {
                if (Equals(banTypes.KickFromTournament, ban.Type))
                {
                    Kicked = true;
                }
                else if (Equals(banStatuses.Active, ban.Status))
                {
                    BannedActive = true;
                }
                else
                {
                    BannedExpired = true;
                }
            }

            Disconnect = cell.DisconnectionProtected;

            SitOut = cell.SitOut;
            // Sit-out is shown only when no kick, ban or failed captcha mark is already set for
            // the player.
            ShowSitOut = SitOut && !Kicked && !BannedActive && !BannedExpired && !CaptchaFailed;

            BountyJpWin = cell.BountyJpWin;
            KoWin = cell.KoWin;
            Busted = cell.Busted;
            Hud = cell.Hud;

            Tooltip = new PlayerTooltipViewModel(captcha, ban, cell.ThirdPartySoft, Disconnect, captchaResults, banTypes, banStatuses);
        }

        public bool IsExplorable { get; }

        public string Nickname { get; }

        public bool Winner { get; }

        public bool ThirdPartySoft { get; }

        public bool CaptchaPassed { get; }

        public bool CaptchaFailed { get; }

        public bool BannedActive { get; }

        public bool BannedExpired { get; }

        public bool Kicked { get; }

        public bool Disconnect { get; }

        public bool SitOut { get; }

        public bool ShowSitOut { get; }

        public bool BountyJpWin { get; }

        public bool KoWin { get; }

        public bool Busted { get; }

        public bool Hud { get; }

        public PlayerTooltipViewModel Tooltip { get; }

        public ICommand ExploreCommand { get; }
    }
}
