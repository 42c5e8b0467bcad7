/*
 * Holds a hand number together with the per-player events tied to that hand: bans, captchas,
 * third-party software, disconnection protection and a jackpot flag. Both attribute formatters
 * read this value.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes
{
	internal class HandPlayerAttributesValue : ReportValue<long>
	{
		/// <summary>
		/// The wrapped value is the hand number; the last two arguments are optional and default to
		/// no protected players and no jackpot.
		/// </summary>
		public HandPlayerAttributesValue(long handNumber, IReadOnlyList<BLBanInfo> bans, IReadOnlyList<BLCaptcha> captchas, IReadOnlyList<PlayerThirdPartySoft> thirdPartySoft,
			IReadOnlyList<string> disconnectionProtectedPlayers = null, bool jackpotPaid = false) : base(handNumber)
		{
			// Null lists are replaced by empty ones, so the formatters can call Any() and Min()
			// without null checks.
			Bans = bans ?? new List<BLBanInfo>();
			Captchas = captchas ?? new List<BLCaptcha>();
			ThirdPartySoft = thirdPartySoft ?? new List<PlayerThirdPartySoft>();
			DisconnectionProtectedPlayers = disconnectionProtectedPlayers ?? new List<string>();
			JackpotPaid = jackpotPaid;
		}

		public IReadOnlyList<BLBanInfo> Bans { get; }
		public IReadOnlyList<BLCaptcha> Captchas { get; }
		public IReadOnlyList<PlayerThirdPartySoft> ThirdPartySoft { get; }
		public IReadOnlyList<string> DisconnectionProtectedPlayers { get; }
		public bool JackpotPaid { get; }
	}
}
