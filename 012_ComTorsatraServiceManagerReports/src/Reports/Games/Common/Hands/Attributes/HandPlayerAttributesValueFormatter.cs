/*
 * Builds the compact HTML cell for a hand's attributes. Each category present adds at most one
 * marker, except bans, which can add two: third-party software, bans, captchas, disconnection
 * protection and a paid jackpot. The markers are combined with the hand number by CreateValue.
 * Unlike the tooltip, the cell shows no names or counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes
{
	internal class HandPlayerAttributesValueFormatter : AttributesValueFormatter<HandPlayerAttributesValue>
	{
		public override string Format(HandPlayerAttributesValue value, BLReportBase context)
		{
			var attributes = new List<TimedText>();

			if (value.ThirdPartySoft.Any())
			{
				// A single marker stands for any number of players with third-party software.
				attributes.Add(FormatThirdPartySoft());
			}

			if (value.Bans.Any())
			{
				attributes.AddRange(FormatBans(value.Bans, context.Constants));
			}

			// The Any() check matters: Min() in FormatCaptcha would throw on an empty list.
			if (value.Captchas.Any())
			{
				attributes.Add(FormatCaptcha(value.Captchas));
			}

			if (value.DisconnectionProtectedPlayers.Any())
			{
				attributes.Add(FormatDisconnectionProtection());
			}

			if (value.JackpotPaid)
			{
				// The jackpot appears only in the cell, never in the tooltip.
				attributes.Add(FormatJackpot());
			}

			return CreateValue(attributes, "{1}  {0}", value.Value);
		}

		private static TimedText FormatThirdPartySoft()
		{
			return new TimedText(DateTime.MinValue, ThirdPartySoft);
		}

		private static IReadOnlyList<TimedText> FormatBans(IReadOnlyList<BLBanInfo> bans, BLConstants constants)
		{
			var attributes = new List<TimedText>();
			var kickFromTournament = constants.BanTypes.KickFromTournament;

			// Ordinary bans collapse into one marker and kicks into another, each timed by its
			// earliest ban. For example, bans at 10:00 and 10:05 plus a kick at 10:03 give
			// BanBlack at 10:00 and KickedBlack at 10:03.
			var commonBan = GetBanAttribute(bans, ban => !Equals(ban.Type, kickFromTournament), BanBlack);
			if (commonBan != null)
			{
				attributes.Add(commonBan);
			}

			var kickFromTournamentBan = GetBanAttribute(bans, ban => Equals(ban.Type, kickFromTournament), KickedBlack);

			if (kickFromTournamentBan != null)
			{
				attributes.Add(kickFromTournamentBan);
			}

			return attributes;
		}

		private static TimedText GetBanAttribute(IReadOnlyList<BLBanInfo> bans, Func<BLBanInfo, bool> predicate, string value)
		{
			var filteredBans = bans.Where(predicate).ToList();
			if (!filteredBans.Any())
			{
				return null;
			}

			// An empty filter returns null above, because Min() would throw on no elements.
			return new TimedText(filteredBans.Min(ban => ban.BanDate), value);
		}

		private static TimedText FormatCaptcha(IReadOnlyList<BLCaptcha> captchas)
		{
			return new TimedText(captchas.Min(captcha => captcha.StartDate), CaptchaBlack);
		}
	}
}
