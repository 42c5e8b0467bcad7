/*
 * Turns a canceled-tournament state received from the server transport layer into the
 * CanceledTournamentState used by the prize distribution screens. The constructor runs the
 * conversion at once and exposes the result through a read-only property, so each instance holds
 * exactly one converted state. Identifier fields go through GetBaseGUID, money fields through
 * GetDecimal, and the memo text is wrapped together with the server for later formatting. The
 * allowed rule ids are mapped to rule values using the server's cached constants.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using static Com.Torsatra.ServiceManager.BizLogic.TLConverterBase;
using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState.Transport
{
	internal class CanceledTournamentStateTransportConverter
	{
		public CanceledTournamentStateTransportConverter(TCanceledTournamentState transport, IServer server)
		{
			TournamentState = Create(transport, server);
		}

		public CanceledTournamentState TournamentState { get; }

		private static CanceledTournamentState Create(TCanceledTournamentState transport, IServer server)
		{
			return new CanceledTournamentState(TLConverterBase.GetBaseGUID(transport.guid))
			{
				MemoText = new BLTextSources(transport.memoText, server),
				AllowedDistributionRules = CreateRulesList(transport.allowedDistributionRules, server),
				Caption = transport.caption,
				LostStackEntries = transport.lostStackEntries,
				PayoutStructureType = TLConverterBase.GetBaseGUID(transport.payoutStructureType),
				PlayersHouseFee = TLConverter.GetDecimal(transport.playersHouseFee),
				PlayersJpFee = TLConverter.GetDecimal(transport.playersJpFee),
				PlayersBountyJpFee = TLConverter.GetDecimal(transport.playersBountyJpFee),
				PlayersKoFee = TLConverter.GetDecimal(transport.playersKoFee),
				PrizeZoneIsReached = transport.prizeZoneIsReached,
				RemainingKoPool = TLConverter.GetDecimal(transport.remainingKoPool),
				RemainingOverlay = TLConverter.GetDecimal(transport.remainingOverlay),
				TotalBountyJpFee = TLConverter.GetDecimal(transport.totalBountyJpFee),
				TourneyType = TLConverterBase.GetBaseGUID(transport.tourneyType),
				WalletType = TLConverterBase.GetBaseGUID(transport.walletType),
				Visibility = transport.visibility,
				PocketId = TLConverterBase.GetBaseGUID(transport.pocket)
			};
		}

		/// <summary>
		/// A null id array yields a null list rather than an empty one. Otherwise a converter built
		/// from the server's prize distribution rule constants maps each id to its rule.
		/// </summary>
		private static IReadOnlyList<PrizesDistributionRule> CreateRulesList(TGuid[] ruleIds, IServer server)
		{
			if (ruleIds == null)
			{
				return null;
			}

			var converter = new PrizesDistributionRuleEnumConverter(SessionDataCache.Instance[server].Constants.PrizesDistributionRules);
			return converter.CreateEnumList(ruleIds);
		}
	}
}
