/*
 * Converts jackpot settings between transport and business-logic forms. Incoming transport
 * settings are matched by their concrete type and wrapped in the matching business object, with
 * bounty settings going through their own converter. Going the other way, one settings object is
 * wrapped in a one-element transport array.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal static class JackpotSettingsTransportConverter
	{
		public static BLAbstractJackpotSettings[] GetJackpotSettings(
			TAbstractJackpotSettings[] jackpotSettings, IServer server)
		{
			// Null and empty input both return null rather than an empty array, so callers must
			// handle null.
			if (jackpotSettings == null || jackpotSettings.Length == 0)
			{
				return null;
			}

			// The output keeps the input's order and length, because every matched case fills the
			// next slot and any other type throws.
			BLAbstractJackpotSettings[] settings = new BLAbstractJackpotSettings[jackpotSettings.Length];
			int index = 0;

			foreach (TAbstractJackpotSettings jackpotSetting in jackpotSettings)
			{
				switch (jackpotSetting)
				{
					case TBadBeatJackpotSettings badBeat:
						settings[index++] = new BLBadBeatJackpotSettings(badBeat, server);
						break;
					case TGoldJackpotSettings gold:
						settings[index++] = new BLGoldJackpotSettings(gold, server);
						break;
					case TContestJackpotSettings contest:
						settings[index++] = new BLContestJackpotSettings(contest, server);
						break;
					case TWindfallJackpotSettings windfall:
						// Windfall is the only conversion here that does not take the server.
						settings[index++] = new BLWindfallJackpotSettings(windfall);
						break;
					case TTournamentJackpotSettings tournament:
						settings[index++] = new BLTournamentJackpotSettings(tournament, server);
						break;
					case TBountyJackpotSettings bounty:
						// A new session context is created for each bounty entry.
						settings[index++] = BountyJackpotTransportConverter.Create(bounty, new SessionContext(server));
						break;
					default:
						throw new LogicException("Unknown jackpot settings type: " + jackpotSetting.GetType());
				}
			}

			return settings;
		}

		public static TAbstractJackpotSettings[] PrepareJackpotSettings(BLAbstractJackpotSettings jackpot)
		{
			// Null in gives null out; otherwise the result is an array of exactly one.
			return jackpot != null ? new TAbstractJackpotSettings[] {jackpot.CreateTransport()} : null;
		}
	}
}
