/*
 * Describes a report column that shows a player's nickname with marks for that player's
 * attributes, plus an HTML tooltip that explains those marks. The descriptor registers one
 * formatter for the cell and one for the tooltip. NicknamePlayerAttributesValue carries the raw
 * data. Each formatter turns third-party software, ban, captcha and disconnection protection into
 * TimedText items. The cell formatter also adds jackpot and HUD marks. The items then go to the
 * base class's CreateValue or CreateTooltip. Each TimedText pairs a date with text; marks that
 * have no real time use DateTime.MinValue or DateTime.MaxValue.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes
{
    internal class NicknamePlayerAttributesPropertyDescriptor : ReportPropertyDescriptor<NicknamePlayerAttributesValue>
    {
        public NicknamePlayerAttributesPropertyDescriptor()
        {
            HasValueFormatter<NicknamePlayerAttributesValueFormatter>();
            AsHtml();
            HasValueDescriptionFormatter<NicknamePlayerAttributesValueDescriptionFormatter>();
            AsValueDescriptionHtml();
        }
    }

    internal class NicknamePlayerAttributesValue
    {
        public NicknamePlayerAttributesValue(
            string nickname,
            BLBanInfo ban,
            BLCaptcha captcha,
            IReadOnlyCollection<BLBaseGUID> thirdPartySoft,
            bool jackpotPaid = false,
            bool isDisconnectionProtected = false,
            int? entry = null,
            bool hud = false)
        {
            // The entry number is stored inside the nickname object, which
            // TournamentPlayerNickNameValueFormatter later renders for the cell.
            Nickname = new TournamentPlayerNickName(nickname, entry);
            Ban = ban;
            Captcha = captcha;
            JackpotPaid = jackpotPaid;
            IsDisconnectionProtected = isDisconnectionProtected;
            // A null list becomes an empty one, so both formatters can test Count without a null
            // check.
            ThirdPartySoft = thirdPartySoft ?? new List<BLBaseGUID>();
            Hud = hud;
        }

        #region properties

        public TournamentPlayerNickName Nickname { get; }
        public BLBanInfo Ban { get; }
        public BLCaptcha Captcha { get; }
        public bool JackpotPaid { get; }
        public bool IsDisconnectionProtected { get; }
        public IReadOnlyCollection<BLBaseGUID> ThirdPartySoft { get; }
        public bool Hud { get; }

        #endregion
    }

    internal class NicknamePlayerAttributesValueFormatter : AttributesValueFormatter<NicknamePlayerAttributesValue>
    {
        #region override methods

        /// <summary>
        /// Marks are added in a fixed order: third-party software, ban, captcha, disconnection
        /// protection, jackpot, HUD. Absent or false inputs add nothing, so a player with only an
        /// active ban gets a single mark.
        /// </summary>
        public override string Format(NicknamePlayerAttributesValue value, BLReportBase context)
        {
            var timedTexts = new List<TimedText>();

            if (value.ThirdPartySoft.Count > 0)
            {
                timedTexts.Add(FormatThirdPartySoft());
            }

            if (value.Ban != null)
            {
                timedTexts.Add(FormatBan(value.Ban, context.Constants));
            }

            if (value.Captcha != null)
            {
                // FormatCaptcha returns null for any status other than Passed or Failed, so such a
                // captcha adds no mark.
                var captchaText = FormatCaptcha(value.Captcha, context.Constants);
                if (captchaText != null)
                {
                    timedTexts.Add(captchaText);
                }
            }

            if (value.IsDisconnectionProtected)
            {
                timedTexts.Add(FormatDisconnectionProtection());
            }

            if (value.JackpotPaid)
            {
                timedTexts.Add(FormatJackpot());
            }

            if (value.Hud)
            {
                // The HUD mark is built inline from DateTime.MaxValue and the letter H, not
                // through a helper.
                timedTexts.Add(new TimedText(System.DateTime.MaxValue, "H"));
            }

            var nickname = TournamentPlayerNickNameValueFormatter.Format(value.Nickname);

            return CreateValue(timedTexts, "{0}  {1}", nickname);
        }

        #endregion

        #region private methods

        private static TimedText FormatThirdPartySoft()
        {
            // However many programs are listed, third-party software produces a single mark, dated
            // DateTime.MinValue.
            return new TimedText(
                System.DateTime.MinValue,
                ThirdPartySoftRed);
        }

        private static TimedText FormatBan(BLBanInfo ban, ServerConstants.BLConstants constants)
        {
            // A tournament kick is checked before the status: a kicked player gets KickedRed even
            // when the ban is active. Otherwise an active ban gives BanRed and any other status
            // gives BanGray.
            var banColor = ban.Type.Equals(constants.BanTypes.KickFromTournament)
                ? KickedRed
                : ban.Status.Equals(constants.BanStatuses.Active)
                    ? BanRed
                    : BanGray;

            // The cell mark keeps the raw ban date. The tooltip formatter instead converts it with
            // GetLocalDateTime.
            return new TimedText(ban.BanDate, banColor);
        }

        private static TimedText FormatCaptcha(BLCaptcha captcha, ServerConstants.BLConstants constants)
        {
            // Both captcha outcomes are dated by the captcha's start date.
            var captchaDate = captcha.StartDate;

            if (captcha.Status.Equals(constants.CaptchaResults.Passed))
            {
                return new TimedText(captchaDate, CaptchaGreen);
            }

            if (captcha.Status.Equals(constants.CaptchaResults.Failed))
            {
                return new TimedText(captchaDate, CaptchaRed);
            }

            return null;
        }

        #endregion
    }

    internal class NicknamePlayerAttributesValueDescriptionFormatter
        : AttributesValueDescriptionFormatter<NicknamePlayerAttributesValue>
    {
        #region override methods

        /// <summary>
        /// Follows the cell formatter for the first four marks but adds no jackpot or HUD lines.
        /// Each mark here carries a readable sentence instead of a bare mark.
        /// </summary>
        public override string Format(NicknamePlayerAttributesValue value, BLReportBase context)
        {
            var timedTexts = new List<TimedText>();

            var thirdPartySoft = value.ThirdPartySoft;
            if (thirdPartySoft.Count > 0)
            {
                timedTexts.Add(FormatThirdPartySoft(thirdPartySoft, context.ServerDictionaries));
            }

            if (value.Ban != null)
            {
                timedTexts.Add(FormatBan(value.Ban, context.Constants));
            }

            if (value.Captcha != null)
            {
                var captchaText = FormatCaptcha(value.Captcha, context.Constants);
                if (captchaText != null)
                {
                    timedTexts.Add(captchaText);
                }
            }

            if (value.IsDisconnectionProtected)
            {
                timedTexts.Add(FormatDisconnectionProtection());
            }

            return CreateTooltip(timedTexts);
        }

        #endregion

        #region private methods

        private static TimedText FormatThirdPartySoft(
            IEnumerable<BLBaseGUID> thirdPartySoftId,
            ServerDictionaries dictionaries)
        {
            var softNames = dictionaries.GetDictionary("DYID_THIRD_PARTY_SOFT");

            // Names are looked up by ID, sorted alphabetically and joined with <br>, so two
            // programs give one mark: the prefix followed by two lines.
            var sorted = thirdPartySoftId
                .Select(softId => softNames[softId])
                .OrderBy(value => value);

            return new TimedText(
                System.DateTime.MinValue,
                ThirdPartySoft + " " + string.Join("<br>", sorted));
        }

        private static TimedText FormatBan(BLBanInfo ban, ServerConstants.BLConstants constants)
        {
            // Converting first means both the {0:t} short-time text and the TimedText date use
            // local time.
            var banDate = GetLocalDateTime(ban.BanDate);

            // Kicks show no duration, while other bans show Minutes, e.g. an active 30-minute ban
            // reads as the time, BanRed, then "banned for 30 min".
            var description = ban.Type.Equals(constants.BanTypes.KickFromTournament)
                ? string.Format("{0:t} {1} was kicked", banDate, KickedRed)
                : string.Format(
                    "{0:t} {1} banned for {2} min",
                    banDate,
                    ban.Status.Equals(constants.BanStatuses.Active) ? BanRed : BanGray,
                    ban.Minutes);

            return new TimedText(banDate, description);
        }

        private static TimedText FormatCaptcha(BLCaptcha captcha, ServerConstants.BLConstants constants)
        {
            var captchaDate = GetLocalDateTime(captcha.StartDate);

            string text = null;

            // The two checks are separate ifs; a status matching neither leaves text null, so the
            // method returns null.
            if (captcha.Status.Equals(constants.CaptchaResults.Passed))
            {
                text = string.Format("{0:t} {1} passed captcha", captchaDate, CaptchaGreen);
            }

            if (captcha.Status.Equals(constants.CaptchaResults.Failed))
            {
                text = string.Format("{0:t} {1} failed captcha", captchaDate, CaptchaRed);
            }

            return text != null
                ? new TimedText(captchaDate, text)
                : null;
        }

        private static TimedText FormatDisconnectionProtection()
        {
            // Dated DateTime.MaxValue, like the cell formatter's HUD mark.
            return new TimedText(System.DateTime.MaxValue, DisconnectionProtected + " disconnected (protected)");
        }

        #endregion
    }
}
