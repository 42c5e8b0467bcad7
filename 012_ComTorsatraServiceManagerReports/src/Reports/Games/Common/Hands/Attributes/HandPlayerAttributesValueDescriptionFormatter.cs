/*
 * Builds the HTML tooltip for a hand's attributes. Each event becomes one TimedText line: one per
 * player with third-party software, one per ban, one per passed or failed captcha, and one per
 * disconnection-protected player. The lines are then passed to CreateTooltip from the base
 * formatter. The jackpot flag produces no tooltip line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes
{
	internal class HandPlayerAttributesValueDescriptionFormatter : AttributesValueDescriptionFormatter<HandPlayerAttributesValue>
	{
		public override string Format(HandPlayerAttributesValue handPlayerAttributes, BLReportBase context)
		{
			var lines = new List<TimedText>();
			if (handPlayerAttributes.ThirdPartySoft.Any())
			{
				lines.AddRange(handPlayerAttributes.ThirdPartySoft.Select(FormatThirdPartySoft));
			}

			if (handPlayerAttributes.Bans.Any())
			{
				lines.AddRange(handPlayerAttributes.Bans.Select(ban => FormatBan(ban, context.Constants)));
			}

			if (handPlayerAttributes.Captchas.Any())
			{
				// FormatCaptcha returns null for any status other than passed or failed, so those
				// captchas are dropped here instead of yielding empty lines.
				lines.AddRange(handPlayerAttributes.Captchas.Select(captcha => FormatCaptcha(captcha, context.Constants.CaptchaResults)).Where(tooltip => tooltip != null));
			}

			if (handPlayerAttributes.DisconnectionProtectedPlayers.Any())
			{
				lines.AddRange(handPlayerAttributes.DisconnectionProtectedPlayers.Select(FormatDisconnectionProtection));
			}

			return CreateTooltip(lines);
		}

		private static TimedText FormatThirdPartySoft(PlayerThirdPartySoft player)
		{
			string formattedNickName = $"<b>{player.Nickname}</b>";
			string softNames = string.Join("<br>", player.SoftNames);

			// The line carries no real time; DateTime.MinValue is the earliest possible timestamp.
			// The player's software names are joined with HTML line breaks.
			return new TimedText(DateTime.MinValue, $"{ThirdPartySoft} {formattedNickName} {softNames}");
		}

		private static TimedText FormatBan(BLBanInfo ban, BLConstants constants)
		{
			// The ban and captcha times go through GetLocalDateTime, and only the short time
			// (format "t") appears in the text.
			var banDate = GetLocalDateTime(ban.BanDate);
			string formattedNickName = FormatNickName(ban.Nickname);

			string text;
			// A tournament kick always uses the kicked marker. Any other ban type shows its
			// duration instead: for example, an active 30-minute ban reads "<time> BanRed
			// <b>nick</b> banned for 30 min".
			if (Equals(ban.Type, constants.BanTypes.KickFromTournament))
			{
				text = $"{banDate:t} {KickedRed} {formattedNickName} was kicked";
			}
			else
			{
				// Only bans whose status equals Active get the red marker; every other status is
				// shown in gray.
				string banColor = Equals(ban.Status, constants.BanStatuses.Active) ? BanRed : BanGray;
				text = $"{banDate:t} {banColor} {formattedNickName} banned for {ban.Minutes} min";
			}

			return new TimedText(banDate, text);
		}

		private static TimedText FormatCaptcha(BLCaptcha captcha, BLCaptchaResults captchaResults)
		{
			var captchaDate = GetLocalDateTime(captcha.StartDate);
			string formattedNickName = FormatNickName(captcha.Nickname);

			string text = null;
			if (Equals(captcha.Status, captchaResults.Passed))
			{
				text = $"{captchaDate:t} {CaptchaGreen} {formattedNickName} passed captcha";
			}
			else if (Equals(captcha.Status, captchaResults.Failed))
			{
				text = $"{captchaDate:t} {CaptchaRed} {formattedNickName} failed captcha";
			}

			// Null signals a status that is neither passed nor failed.
			return text != null ? new TimedText(captchaDate, text) : null;
		}

		private static TimedText FormatDisconnectionProtection(string player)
		{
			string formattedNickName = $"<b>{player}</b>";

			// DateTime.MaxValue is the latest possible timestamp, since this entry has no time of
			// its own.
			return new TimedText(DateTime.MaxValue, $"{DisconnectionProtected} {formattedNickName} disconnected (protected)");
		}

		private static string FormatNickName(string nickName)
		{
			return $"<b>{nickName}</b>";
		}
	}
}
