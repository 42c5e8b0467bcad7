/*
 * Converts contest settings in both directions between the TContestSettingsWizard transport and
 * the ContestSetting model. It also holds small extension converters for contest type groups and
 * for the current contest. Both directions read the per-server constants from SessionDataCache and
 * use them to map enum values to and from their GUIDs, so those cached constants must be available
 * for the server before either call. Create reads a transport into a new model, and
 * CreateTransport builds a fresh transport from a model. Nested schedule, parameters and bonus
 * settings are handed to their own converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
	internal class ContestSettingTransportConverter
	{
		/// <summary>
		/// Builds the model at construction and keeps it in the read-only ContestSetting property.
		/// </summary>
		private ContestSettingTransportConverter( TContestSettingsWizard transport, IServer server )
		{
			ContestSetting = Create( transport, server );
		}

		public ContestSetting Create( TContestSettingsWizard transport, IServer server )
		{
			var constants = SessionDataCache.Instance[ server ].Constants;
			// Status and contest type GUIDs are resolved to enum values through converters built
			// on the matching constant lists.
			var status = new ContestSettingStatusEnumConverter( constants.LeaderboardSettingsStatusIds ).CreateEnum( TLConverter.GetBaseGUID( transport.status ) );
			var contestType = new ContestTypeEnumConverter( constants.LeaderboardTypes ).CreateEnum( TLConverter.GetBaseGUID( transport.contestType ) );

			// The period type is optional: it stays null when the transport carries no GUID or an
			// empty one, and goes through the enum converter only otherwise.
			ShowInactiveContestsPeriodType? showInactiveContestsPeriodType = null;
			var showPeriodTypeGUID = TLConverter.GetBaseGUID( transport.showInactiveContestsPeriodType );
			if( showPeriodTypeGUID != null && !showPeriodTypeGUID.IsEmpty )
			{
				showInactiveContestsPeriodType = new ShowInactiveContestsPeriodTypeEnumConverter( constants.ShowInactiveContestsPeriod ).CreateEnum( showPeriodTypeGUID );
			}

			var guid = TLConverter.GetBaseGUID( transport.guid );

			// A missing current contest yields null through the null-conditional call instead of
			// an exception. Descriptions are assigned in the object initializer, after the
			// constructor has run.
			var contestSetting = new ContestSetting(
				guid,
				TLConverter.GetLocalizedStrings( transport.names ),
				contestType,
				ContestSettingParametersTransportConverter.GetParameters( transport, server ),
				status,
				transport.hasContests,
				transport.currentContest?.Create( server ) ) { Descriptions = TLConverter.GetLocalizedStrings( transport.descriptions ) };

			// A null face list becomes an empty list, so the model never holds null here;
			// CreateTransport turns an empty list back into null.
			contestSetting.AvailableOnFace = transport.availableOnFace != null ? transport.availableOnFace.ToList() : new List<string>();
			contestSetting.Schedule = ContestScheduleTransportConverter.Create( transport.schedule, server );
			contestSetting.PaytableTemplateId = TLConverter.GetBaseGUID( transport.paytableTemplateId );
			contestSetting.AutomaticPrizePayment = transport.automaticPrizePayment;
			contestSetting.PayoutLimit = transport.payoutLimit.GetMoneyNullable();
			contestSetting.ConvertedTotalPaid = transport.convertedTotalPaid.GetMoneyNullable();
			contestSetting.PlayersFilterRuleGuid = TLConverter.GetBaseGUID( transport.playersFilterRuleGuid );
			contestSetting.GamesFilterRuleGuid = TLConverter.GetBaseGUID( transport.gamesFilterRuleGuid );
			// The model gets an instant prize only when the transport flag is set; otherwise the
			// transport's instant prize and limit fields are ignored.
			contestSetting.InstantPrize = !transport.instantPrizes
				? null
				: new InstantPrize( BonusSettingsTransportConverter.GetSetting( transport.instantPrize, server ) )
				{
					InstantPrizesCountPerPlayerLimit = transport.instantPrizesCountPerPlayerLimit,
					InstantPrizesCountTotalLimit = transport.instantPrizesCountTotalLimit,
					CloseOnInstantPrizesLimitReached = transport.closeOnInstantPrizesLimitReached
				};
			contestSetting.HiddenContests = transport.hiddenContests;
			contestSetting.ShowInactiveContestsPeriod = transport.showInactiveContestsPeriod;
			contestSetting.ShowInactiveContestsPeriodType = showInactiveContestsPeriodType;
			contestSetting.VisibleOnlyByPlayerFilter = transport.visibleOnlyByPlayerFilter;
			contestSetting.RegistrationRequired = transport.registrationRequired;
			contestSetting.Priority = transport.priority;
			contestSetting.CashDropJackpotAmount = transport.cashDropJackpotAmount.GetMoneyNullable();

			return contestSetting;
		}
		public ContestSetting ContestSetting { get; }

		public static TContestSettingsWizard CreateTransport(
			ContestSetting contestSetting,
			IServer server )
		{
			var constants = SessionDataCache.Instance[ server ].Constants;
			var constantsStatuses = constants.LeaderboardSettingsStatusIds;

			// Stays null when the model has no period type, and is passed to PrepareGuid in that
			// state.
			BLBaseGUID showInactiveContestsPeriodTypeId = null;
			if( contestSetting.ShowInactiveContestsPeriodType != null )
			{
				showInactiveContestsPeriodTypeId = new ShowInactiveContestsPeriodTypeEnumConverter( constants.ShowInactiveContestsPeriod ).CreateId( contestSetting.ShowInactiveContestsPeriodType.Value );
			}

			var schedule = contestSetting.Schedule;
			// An empty face list is sent as null, mirroring Create. The transport schedule is
			// built here, but its periodsCount is overwritten further down according to contest
			// type.
			var setting = new TContestSettingsWizard
			{
				guid = contestSetting.Id.PrepareGuid(),
				names = contestSetting.Names.PrepareLocalizedStrings(),
				descriptions = contestSetting.Descriptions.PrepareLocalizedStrings(),
				availableOnFace = contestSetting.AvailableOnFace.Any() ? contestSetting.AvailableOnFace.ToArray() : null,
				contestType = new ContestTypeEnumConverter( constants.LeaderboardTypes ).CreateId( contestSetting.ContestType ).PrepareGuid(),
				schedule = ContestScheduleTransportConverter.Create( contestSetting.Schedule, server ),

				status = new ContestSettingStatusEnumConverter( constantsStatuses )
					.CreateId( contestSetting.Status )
					.PrepareGuid(),

				automaticPrizePayment = contestSetting.AutomaticPrizePayment,
				payoutLimit = contestSetting.PayoutLimit.PrepareMoney(),
				playersFilterRuleGuid = contestSetting.PlayersFilterRuleGuid.PrepareGuid(),
				gamesFilterRuleGuid = contestSetting.GamesFilterRuleGuid.PrepareGuid(),
				hiddenContests = contestSetting.HiddenContests,
				showInactiveContestsPeriod = contestSetting.ShowInactiveContestsPeriod,
				showInactiveContestsPeriodType = showInactiveContestsPeriodTypeId.PrepareGuid(),
				visibleOnlyByPlayerFilter = contestSetting.VisibleOnlyByPlayerFilter,
				paytableTemplateId = contestSetting.PaytableTemplateId.PrepareGuid(),
				parameters = ContestSettingParametersTransportConverter.CreateTransport( contestSetting.ContestSettingParameters, constants ),
				registrationRequired = contestSetting.RegistrationRequired,
				priority = contestSetting.Priority,
				cashDropJackpotAmount = contestSetting.CashDropJackpotAmount.PrepareMoney(),
			};

			// Instant prize fields are written only when the model has one; without it,
			// instantPrizes and the limit fields are not set here.
			var instantPrize = contestSetting.InstantPrize;
			if( instantPrize != null )
			{
				setting.instantPrizes = true;
				setting.instantPrize = instantPrize.BonusSetting.CreateTransport();
				setting.instantPrizesCountPerPlayerLimit = instantPrize.InstantPrizesCountPerPlayerLimit;
				setting.instantPrizesCountTotalLimit = instantPrize.InstantPrizesCountTotalLimit;
				setting.closeOnInstantPrizesLimitReached = instantPrize.CloseOnInstantPrizesLimitReached;
			}

			// A lottery sends null for a one-time schedule and its own PeriodsCount otherwise,
			// while every other contest type sends 1. For example, a lottery scheduled over 5
			// periods sends 5, the same lottery set to OnlyOnce sends null, and a non-lottery
			// contest with 5 periods sends 1.
			if( contestSetting.ContestType == ContestType.Lottery )
			{
				setting.schedule.periodsCount = schedule.Type == ContestSchedulePeriod.OnlyOnce ? ( int? )null : schedule.PeriodsCount;
			} else
			{
				setting.schedule.periodsCount = 1;
			}

			return setting;
		}
	}

	internal static class ContestTypeGroupTransportConverter
	{
		public static ContestTypeGroup Create( this TContestType transport )
		{
			// The group is constructed from the transport's group GUID, and its Id is set
			// afterwards from the transport id.
			var group = new ContestTypeGroup( transport.groupId.GetBaseGUID() );
			group.Id = transport.id.GetBaseGUID();

			return group;
		}
	}

	internal static class CurrentContestTransportConverter
	{
		public static CurrentContest Create( this TCurrentContest transport, IServer server )
		{
			var contestStatuses = SessionDataCache.Instance[ server ].Constants.ContestStatuses;
			// Contest status is mapped with the constants' contest status list, using the
			// converter from the poker leaderboards namespace rather than the settings status
			// converter used for ContestSetting.
			var status = new Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.ContestStatusEnumConverter( contestStatuses ).CreateEnum( transport.status.GetBaseGUID() );

			return new CurrentContest( transport.guid.GetBaseGUID(), transport.finishDate.GetDateTime(), transport.name, status );
		}
	}
}
