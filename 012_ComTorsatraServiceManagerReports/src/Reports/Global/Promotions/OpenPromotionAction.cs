/*
 * Opens the editor behind a promotion-related report row. OpenPromotionAction works on one
 * selected object that must implement IPromotion: CheckActionState maps its promo type to the
 * permission of the matching editor and enables the action only when that permission is held, and
 * Execute copies the row's identifiers into an OpenPromotionActionLogic and calls it.
 * OpenPromotionActionLogic repeats the same promo-type branching to start the right editor, first
 * checking that a promotion id exists for the types that edit one specific promotion. The two
 * branch chains are separate, so a new promo type has to be added to both.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions
{
    internal class OpenPromotionAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get
            {
                return "Open promotion";
            }
        }
        public override string GetCaption()
        {
            return "Open promotion";
        }

        /// <summary>
        /// The base state is checked first; only Enabled goes on to the promo-type check, so any
        /// other state from the base is returned unchanged.
        /// </summary>
        protected override ActionState CheckActionState(BLBase selectedObject)
        {			
			var state = base.CheckActionState(selectedObject);
			if (state!=ActionState.Enabled)
				return state;

			// The cast assumes the selected object implements IPromotion; any other type throws
			// InvalidCastException here.
			var promoType = ((IPromotion) selectedObject).PromoTypeId;
			IServer server = selectedObject.Server;
            // Promo type GUIDs come from the session cache of the row's own server, so each row is
            // compared against its own server's constants.
            var promoTypes = SessionDataCache.Instance[server].Constants.PromoTypes;

			string checkPermission;

			// Each group of promo types maps to the permission of its editor, for example a
			// first-deposit or next-deposit bonus needs the deposit bonus settings permission;
			// ManualBonus is enabled with no permission check, and a type matching no branch ends
			// as Visible.
			if (promoTypes.PromotionalCodeDuringRegistration.Equals(promoType) || 
				promoTypes.PromotionalCodeAsStandaloneForExistingPlayer.Equals(promoType) || 
				promoTypes.PromotionalCodeTogetherWithDeposit.Equals(promoType))
				checkPermission = "Edit promotional code (Server Explorer)";
			else if (promoTypes.DepositBonusForFirstDeposit.Equals(promoType) || 
					 promoTypes.DepositBonusForNextDeposit.Equals(promoType))
                checkPermission = "Edit deposit bonus settings (Server Explorer)";
			else if (promoTypes.SingleDeposit.Equals(promoType) || 
					 promoTypes.AccumulativeDeposit.Equals(promoType) || 
					 promoTypes.ByApi.Equals(promoType))
                checkPermission = "Edit promotion";
			else if (promoTypes.P2PGiveABonus.Equals(promoType) || 
					 promoTypes.P2PAccumulativeDeposit.Equals(promoType) || 
					 promoTypes.P2PEarnedCp.Equals(promoType))
                checkPermission = "Edit P2P referring settings (Server Explorer)";
			else if (promoTypes.ContestFinalPrize.Equals(promoType)||
				promoTypes.ContestInstantPrize.Equals(promoType))
                checkPermission = "Edit contest setting";
			else if (promoTypes.LevelBenefit.Equals(promoType))
                checkPermission = "Manage levels";
			else if (promoTypes.ManualBonus.Equals(promoType))
				return ActionState.Enabled;
			else 
				return ActionState.Visible;

			// Without the permission the action stays visible but cannot be run.
			return PermissionsUtils.Check(checkPermission, server) ? ActionState.Enabled : ActionState.Visible;
        }

        
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Execute does no permission or promo-type check of its own and relies on
            // CheckActionState having enabled it; OpenPromotionActionLogic.Call does its own
            // branching.
            var promotion = (IPromotion)selectedObject;
            new OpenPromotionActionLogic(promotion.PromoTypeId, promotion.PromotionId, promotion.DepositCurrencyCode,
                promotion.DepositPaymentSystem, promotion.ManualBonusSettings,
                selectedObject.Server, controller.LinksManager).Call();
        }
    }


    /// <summary>
    /// Holds only identifiers, the server and the links manager, so a promotion editor can be
    /// opened without a selected report row.
    /// </summary>
    internal class OpenPromotionActionLogic
    {
        private readonly BLBaseGUID promoType;
        private readonly BLBaseGUID promotionId;
        private readonly CurrencyCode depositCurrencyCode;
        private readonly BLBaseGUID depositPaymentSystem;
        private readonly IReadOnlyList<BLBaseBonusSetting> manualBonusSettings;

        private readonly IServer server;
        private readonly ILinksManager linksManager;

        public OpenPromotionActionLogic(BLBaseGUID promoType, BLBaseGUID promotionId, CurrencyCode depositCurrencyCode,
            BLBaseGUID depositPaymentSystem, IReadOnlyList<BLBaseBonusSetting> manualBonusSettings,
            IServer server, ILinksManager linksManager)
        {
            this.promoType = promoType;
            // A null promotion id becomes EmptyGuid, so EnsurePromotionIdIsNotEmpty can test
            // IsEmpty without a null check.
            this.promotionId = promotionId ?? BLBaseGUID.EmptyGuid;
            this.depositCurrencyCode = depositCurrencyCode;
            this.depositPaymentSystem = depositPaymentSystem;
            this.manualBonusSettings = manualBonusSettings;
			this.server = server;
            this.linksManager = linksManager;
        }

		/// <summary>
		/// As an async void method, Call returns to its caller at the first await, and exceptions
		/// thrown after that do not reach the caller; only the level-benefit branch catches and
		/// reports its errors.
		/// </summary>
		public async void Call()
		{
			var promoTypes = SessionDataCache.Instance[server].Constants.PromoTypes;

			// Promotional-code, single, accumulative and API promotions, contests and level
			// benefits need a promotion id; deposit bonus, P2P referring and manual bonus settings
			// open from other data such as currency, payment system or the settings list, and a
			// type matching no branch does nothing.
			if (promoTypes.PromotionalCodeDuringRegistration.Equals(promoType) ||
				promoTypes.PromotionalCodeAsStandaloneForExistingPlayer.Equals(promoType) ||
				promoTypes.PromotionalCodeTogetherWithDeposit.Equals(promoType))
			{
				if (!EnsurePromotionIdIsNotEmpty())
					return;

				// The promotional code editor is awaited here, while the deposit, promotion, P2P,
				// contest and manual bonus branches call their logic without awaiting it.
				await new PromotionalCodeActionLogic(promotionId, OperationType.Edit, server).Call();
			}
			else if (promoTypes.DepositBonusForFirstDeposit.Equals(promoType) ||
					 promoTypes.DepositBonusForNextDeposit.Equals(promoType))
				new AllDepositBonusSettingsActionLogic(depositCurrencyCode, depositPaymentSystem, server, null).Call();
			else if (promoTypes.SingleDeposit.Equals(promoType) ||
					 promoTypes.AccumulativeDeposit.Equals(promoType) ||
					 promoTypes.ByApi.Equals(promoType))
			{
				if (!EnsurePromotionIdIsNotEmpty())
					return;

				new PromotionActionLogic(promotionId, promoType, server).Call();
			}
			else if (promoTypes.P2PGiveABonus.Equals(promoType) ||
					 promoTypes.P2PAccumulativeDeposit.Equals(promoType) ||
					 promoTypes.P2PEarnedCp.Equals(promoType))
				new PlayerReferringSettingsActionLogic(server).Call();
			else if (promoTypes.ContestFinalPrize.Equals(promoType) ||
				promoTypes.ContestInstantPrize.Equals(promoType))
			{
				if (!EnsurePromotionIdIsNotEmpty())
					return;

				new ContestSettingActionLogic(server, linksManager).Edit(promotionId);
			}
			else if (promoTypes.LevelBenefit.Equals(promoType))
			{
				if (!EnsurePromotionIdIsNotEmpty())
					return;

				try
				{
					// The level editor is awaited inside try so its failures are reported through
					// MessageHelper.ProcessError instead of escaping the async void method.
					await new CompPointsLevelsActionLogic(promotionId, server).Call();
				}
				catch (Exception e)
				{
					MessageHelper.ProcessError(e);
				}
			}
			else if (promoTypes.ManualBonus.Equals(promoType))
				new ViewManualBonusActionLogic(server).Call(manualBonusSettings);
		}

		/// <summary>
		/// Returns true when an id is present; otherwise it shows the PROMOTION_IS_NOT_AVAILABLE
		/// server error message and returns false, so the calling branch stops before opening any
		/// editor.
		/// </summary>
		private bool EnsurePromotionIdIsNotEmpty()
		{
			if (!promotionId.IsEmpty)
				return true;

			MessageHelper.ShowErrorMessage(ServerLogicErrors.GetMessage("PROMOTION_IS_NOT_AVAILABLE"));
			return false;
		}
	}
}
