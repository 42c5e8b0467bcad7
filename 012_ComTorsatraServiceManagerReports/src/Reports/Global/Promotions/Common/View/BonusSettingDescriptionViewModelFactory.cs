/*
 * Picks a description view model for a bonus setting according to its type. GetViewModel compares
 * the setting's BonusType against the bean's BonusSettingTypes. It returns a ticket-to-setting,
 * ticket-to-tournament or random-prize view model, and a string-based one for any other type. All
 * of them share the base class's Locked text.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View
{
	internal class BonusSettingDescriptionViewModel : BaseViewModel
	{
		protected BonusSettingDescriptionViewModel(BLBaseBonusSetting bonusSetting, BonusSettingsData bean)
		{
			Locked = BonusSettingDescription.GetLocked(bonusSetting, bean);
		}

		public string Locked { get; }
	}

	internal static class BonusSettingDescriptionViewModelFactory
	{
		public static BonusSettingDescriptionViewModel GetViewModel(BLBaseBonusSetting bonusSetting, BonusSettingsData bean)
		{
			// This is read before the null check, so bean must be non-null even when bonusSetting
			// is null.
			var bonusSettingTypes = bean.BonusSettingTypes;

			if (bonusSetting == null)
			{
				return null;
			}

			var bonusType = bonusSetting.BonusType;

			if (bonusType.Equals(bonusSettingTypes.TicketToSettings))
			{
				// Each cast assumes a matching type implies the matching setting class; a mismatch
				// throws InvalidCastException.
				return new TicketToTournamentSettingDescriptionViewModel((BLTicketBonusSetting)bonusSetting, bean);
			}

			if (bonusType.Equals(bonusSettingTypes.TicketToTournament))
			{
				return new TicketToTournamentDescriptionViewModel((BLSpecificTicketBonusSetting)bonusSetting, bean);
			}

			if (bonusType.Equals(bonusSettingTypes.RandomPrize))
			{
				return new RandomBonusSettingDescriptionViewModel((BLRandomPrizeBonusSetting)bonusSetting, bean);
			}

			return new StringBonusSettingDescriptionViewModel(bonusSetting, bean);
		}
	}
}
