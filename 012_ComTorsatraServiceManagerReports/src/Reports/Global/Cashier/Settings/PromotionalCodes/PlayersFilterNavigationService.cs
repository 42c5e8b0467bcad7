/*
 * Navigates to the access rule behind a promo code's player filter. The base service is built with
 * the promo-code players-filter access area only. After SetFilter, View ignores the given rule id
 * and opens a rule assembled in memory from the filter, with its code produced by
 * OldLimitsRuleCodeFormatter; before SetFilter, View falls back to the base behaviour. SetFilter
 * must be awaited before View for the filter rule to be used.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    class PlayersFilterNavigationService : PlayerAccessRuleNavigationService
    {
        private readonly IServer server;

        /// <summary>
        /// Static so it can feed the base constructor call before the instance fields are set.
        /// </summary>
        private static BLBaseGUID[] AccessAreas(IServer server)
        {
            var accessArea = SessionDataCache.Instance[server].Constants.UserAccessAreas.PromoCodePlayersFilter;
            return new[] {accessArea};
        }

        /// <summary>
        /// Stays null until SetFilter finishes; View uses that null to choose the base path.
        /// </summary>
        private BLAccessRuleSettings accessRuleSettings;

        public PlayersFilterNavigationService(IServer server)
            : base(server, AccessAreas(server), null)
        {
            this.server = server;
        }

        public async Task SetFilter(PromoCodeLimitsOldPlayersFilter filter, string ruleName)
        {
            var constants = SessionDataCache.Instance[server].Constants;

            // The rule is created for the player user type and the promo-code filter area, and is
            // named by the caller.
            accessRuleSettings = new BLAccessRuleSettings(server)
            {
                AccessArea = constants.UserAccessAreas.PromoCodePlayersFilter,
                Name = ruleName,
                UserType = constants.UserTypes.Player,
                RuleCode = await new OldLimitsRuleCodeFormatter(server).Format(filter)
            };
        }

        public override void View(BLBaseGUID accessRuleId)
        {
            if (accessRuleSettings == null)
            {
                base.View(accessRuleId);
                return;
            }

            // The action logic call is started without awaiting it.
            new AccessRuleActionLogic(server, accessRuleSettings).Call(null, null);
        }
    }
}
