/*
 * Builds the ordered list of tooltip lines for players in a hand history. One constructor
 * describes a single player and leaves names null, while the other collects entries for many
 * players and names each one. Both turn captcha results into passed or failed lines and classify
 * bans as kicked, active or completed. They also convert event times to local time through
 * TimeZoneManager and append lines in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    class PlayerTooltipViewModel : BaseViewModel
    {
        /// <summary>
        /// Single-player form: thirdPartySoft must not be null because Any is called on it, while
        /// captcha and ban may be null. Lines appear in this order: software, captcha, ban, then
        /// disconnect.
        /// </summary>
        public PlayerTooltipViewModel(BLCaptcha captcha, BLBanInfo ban, IReadOnlyCollection<string> thirdPartySoft,
            bool disconnect, BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses)
        {
            Items = new ObservableCollection<PlayerTooltipItemViewModel>();

            // Adds at most one software line, and its player name is null.
            if (thirdPartySoft.Any())
            {
                PlayerTooltipItemViewModel viewModel = PlayerTooltipItemViewModel.CreateThirdPartySoft(null, thirdPartySoft);
                Items.Add(viewModel);
            }

            if (captcha != null)
            {
                // A captcha whose status is neither passed nor failed adds no line.
                DateTime time = TimeZoneManager.Instance.GetLocal(captcha.StartDate);
                if (captchaResults.Passed.Equals(captcha.Status))
                {
                    PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(PlayerTooltipItemType.CaptchaPassed, time, null, 0);
                    Items.Add(viewModel);
                }
                else if (captchaResults.Failed.Equals(captcha.Status))
                {
                    PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(PlayerTooltipItemType.CaptchaFailed, time, null, 0);
                    Items.Add(viewModel);
                }
            }

            if (ban != null)
            {
                PlayerTooltipItemType banType;
                // A tournament kick is tested first, so it is reported as Kicked even while its
                // status is active. Otherwise the status chooses active or completed.
                if (banTypes.KickFromTournament.Equals(ban.Type))
                    banType = PlayerTooltipItemType.Kicked;
                else if (banStatuses.Active.Equals(ban.Status))
                    banType = PlayerTooltipItemType.BanActive;
                else
                    banType = PlayerTooltipItemType.BanCompleted;

                DateTime banTime = TimeZoneManager.Instance.GetLocal(ban.BanDate);
                // A ban without minutes reports zero.
                PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(banType, banTime, null, ban.Minutes.GetValueOrDefault());
                Items.Add(viewModel);
            }

            if (disconnect)
            {
                PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(PlayerTooltipItemType.Disconnect, DateTime.MinValue, null, 0);
                Items.Add(viewModel);
            }
        }

        /// <summary>
        /// Multi-player form: playerThirdPartySofts must not be null, whereas captchas, bans and
        /// disconnectedPlayers may be null or empty. Lines appear in this order: software per
        /// player, jackpot, bounty jackpot, captchas, bans, then disconnects, with each group in
        /// its input order.
        /// </summary>
        public PlayerTooltipViewModel(bool jackpot, bool bountyJackpot, IReadOnlyList<PlayerThirdPartySoft> playerThirdPartySofts,
            IReadOnlyList<BLCaptcha> captchas, IReadOnlyList<BLBanInfo> bans, IReadOnlyList<string> disconnectedPlayers,
            BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses)
        {
            Items = new ObservableCollection<PlayerTooltipItemViewModel>();

            // The Any check only guards the loop, because an empty list would add nothing either
            // way.
            if (playerThirdPartySofts.Any())
            {
                // Creates one software line per player, carrying that player's nickname and sorted
                // software names.
                IEnumerable<PlayerTooltipItemViewModel> viewModels = playerThirdPartySofts.Select(player =>
                    PlayerTooltipItemViewModel.CreateThirdPartySoft(player.Nickname, player.SoftNames));
                foreach (PlayerTooltipItemViewModel viewModel in viewModels)
                {
                    Items.Add(viewModel);
                }
            }

            if (jackpot)
            {
                PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(PlayerTooltipItemType.Jackpot, DateTime.MinValue, null, 0);
                Items.Add(viewModel);
            }

            if (bountyJackpot)
            {
                PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(PlayerTooltipItemType.BountyJackpot, DateTime.MinValue, null, 0);
                Items.Add(viewModel);
            }

            if (captchas != null && captchas.Count > 0)
            {
                foreach (BLCaptcha captcha in captchas)
                {
                    PlayerTooltipItemType type;
                    // Captchas with any other status are skipped by continue, so they never
                    // produce a line.
                    if (captchaResults.Passed.Equals(captcha.Status))
                        type = PlayerTooltipItemType.CaptchaPassed;
                    else if (captchaResults.Failed.Equals(captcha.Status))
                        type = PlayerTooltipItemType.CaptchaFailed;
                    else
                        continue;

                    DateTime time = TimeZoneManager.Instance.GetLocal(captcha.StartDate);
                    PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(type, time, captcha.Nickname, 0);
                    Items.Add(viewModel);
                }
            }

            if (bans != null && bans.Count > 0)
            {
                foreach (BLBanInfo ban in bans)
                {
                    PlayerTooltipItemType type;
                    // Uses the same classification as the single-player form. For example, a kick
                    // with active status still yields Kicked, and a non-kick ban with a non-active
                    // status yields BanCompleted.
                    if (banTypes.KickFromTournament.Equals(ban.Type))
                        type = PlayerTooltipItemType.Kicked;
                    else if (banStatuses.Active.Equals(ban.Status))
                        type = PlayerTooltipItemType.BanActive;
                    else
                        type = PlayerTooltipItemType.BanCompleted;

                    DateTime time = TimeZoneManager.Instance.GetLocal(ban.BanDate);
                    PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(type, time, ban.Nickname, ban.Minutes.GetValueOrDefault());
                    Items.Add(viewModel);
                }
            }

            if (disconnectedPlayers != null && disconnectedPlayers.Count > 0)
            {
                foreach (string disconnectedPlayer in disconnectedPlayers)
                {
                    // Disconnect lines have no time, so they use DateTime.MinValue.
                    PlayerTooltipItemViewModel viewModel = new PlayerTooltipItemViewModel(PlayerTooltipItemType.Disconnect, DateTime.MinValue,
                        disconnectedPlayer, 0);
                    Items.Add(viewModel);
                }
            }
        }

        public ObservableCollection<PlayerTooltipItemViewModel> Items { get; }

        /// <summary>
        /// Computed on each read from the current item count.
        /// </summary>
        public bool HasItems => Items.Count > 0;
    }
}
