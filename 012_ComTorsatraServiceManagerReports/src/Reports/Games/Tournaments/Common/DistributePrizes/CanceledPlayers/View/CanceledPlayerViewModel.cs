/*
 * Shapes one canceled player for display. It copies the entity's values and derives flags from
 * them: whether the player has a ban, whether that ban is a tournament kick and is active, whether
 * the entry count is shown, and which bounty counts as paid. Ban type and status are matched
 * against the server constants passed in through the shared distribute-prizes data.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.View
{
    internal class CanceledPlayerViewModel : BaseViewModel
    {
        public CanceledPlayerViewModel(CanceledPlayer player, DistributePrizesData data)
        {
            Player = player.Login;
            Nickname = player.Nickname;

            var banInfo = player.Ban;
            // With no ban every ban property keeps its default, so HasBan is false, BanData is the
            // minimum DateTime and BanMinutes is zero.
            if (banInfo != null)
            {
                HasBan = true;
                IsKicked = banInfo.Type.Equals(data.BanTypes.KickFromTournament);
                BanData = banInfo.BanDate;
                BanIsActive = banInfo.Status.Equals(data.BanStatuses.Active);
                // A ban without a minutes value shows zero minutes.
                BanMinutes = banInfo.Minutes.GetValueOrDefault();
            }

            Entry = player.Entry;
            // The entry count is shown only for players with more than one entry: an entry of 1
            // gives false and an entry of 2 gives true.
            IsEntryVisible = player.Entry > 1;
            Contribution = player.Contribution;
            MoneyFormat = data.MoneyFormat;
            Stack = player.Stack;
            Prize = player.Prize;
            PrizeType = player.PrizeType;
            TotalFee = player.TotalFee;
            UnpaidKoBounty = player.UnpaidKoBounty;
            // KoBounty repeats the unpaid bounty amount only when the paid flag is set; otherwise
            // it stays null and only UnpaidKoBounty carries the figure.
            if (player.KoBountyPaid)
            {
                KoBounty = player.UnpaidKoBounty;
            }
        }

        public string Player { get; }

        public string Nickname { get; }

        public bool HasBan { get; }

        public bool IsKicked { get; }

        public DateTime BanData { get; }

        public bool BanIsActive { get; }

        public int BanMinutes { get; }

        public int Entry { get; }

        public bool IsEntryVisible { get; }

        public decimal Contribution { get; }

        public IMoneyFormat MoneyFormat { get; }

        public decimal Stack { get; }

        public decimal? Prize { get; }

        public string PrizeType { get; }

        public decimal TotalFee { get; }

        public decimal? UnpaidKoBounty { get; }

        public decimal? KoBounty { get; }
    }
}
