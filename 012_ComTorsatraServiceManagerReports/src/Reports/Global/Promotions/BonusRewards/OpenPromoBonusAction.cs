/*
 * Opens the bonus settings behind a selected promo bonus or bonus history record. CheckState
 * enables the action only when the selection is one of those two types and carries a non-null
 * BonusSetting. Execute extracts that setting again and throws TorsatraException for any other
 * type. It then loads the setting into a fresh BonusSettingsBean through
 * SingleBonusSettingsActionLogic, restricted to a list of setting type ids, and shows it with
 * View.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class OpenPromoBonusAction : SingleSelectionAction
    {
        protected override string Permission => "Open bonus";

        public override string GetCaption() => "Open bonus";

        /// <summary>
        /// Any other selected type maps to null, so the action is disabled for it rather than
        /// throwing.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return (selectedObject switch
            {
                BLPromoBonus promoBonus => promoBonus.BonusSetting,
                BLPromoBonusHistoryRecord promoBonusHistoryRecord => promoBonusHistoryRecord.BonusSetting,
                _ => null
            }) != null;
        }

        protected override async void Execute(BLBase selectedObject)
        {
            var bonusSetting = selectedObject switch
            {
                BLPromoBonus promoBonus => promoBonus.BonusSetting,
                BLPromoBonusHistoryRecord promoBonusHistoryRecord => promoBonusHistoryRecord.BonusSetting,
                _ => throw new TorsatraException($"Unsupporter type: {selectedObject.GetType()}")
            };

            var bean = new BonusSettingsBean();

            var types = SessionDataCache.Instance[selectedObject.Server].Constants.BonusSettingTypes;
            // The setting type ids handed to the loader come from the server's cached constants,
            // so they match the server of the selected object.
            var validSettings = new List<BLBaseGUID>
            {
                types.FlatAmount,
                types.FlatAmountProportionalToLbp,
                types.PrizePoolEqually,
                types.PrizePoolProportionalToLbp,
                types.PrizePoolProportionalToLbp,
                types.PercentOfDeposit,
                types.TicketToSettings,
                types.TicketToTournament,
                types.UpgradeCpLevel,
                types.OfflinePrize,
                types.IncludeToGroup,
                types.ExcludeFromGroup,
                types.RandomPrize
            };
            // View runs only after the awaited load finishes, so the bean holds the loaded setting
            // when it is shown.
            await new SingleBonusSettingsActionLogic(bean, validSettings, selectedObject.Server).CallAsync(new[] { bonusSetting });
            bean.View(bonusSetting, null);
        }
    }
}
