/*
 * Wraps the server calls for promotional codes, their aliases and bonus giving, each made through
 * SimplifiedServiceCall.AsyncCallTask with a method id and a positional argument array. The get,
 * save and payout methods return the raw AsyncCallEventArgs for callers to unpack. The remaining
 * methods check IsLoaded and convert Objects into a CallResult, a ListCallResult or a bool, and
 * fall back to an empty result when the call did not load. Alias transports are mapped to
 * PromoCodeAlias through a status converter that is built once in the constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    using System.Linq;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using BizLogic;
    using TransportLayer;
    using CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common;
    using Details;
    using Tools.ImportOperations;
    using Promotions.Common;
    using Users.Player.SummaryInfo;
    using Games.Common.Tags;
    using Aliases;

    internal class PromoCodeRepository : BaseRepository
    {
        /// <summary>
        /// Turns the transport status value of each alias into the alias status enum, using the
        /// status ids from the server constants.
        /// </summary>
        private readonly PromoCodeAliasStatusEnumConverter aliasStatusConverter;

        public PromoCodeRepository(IServer server) : base(server)
        {
            aliasStatusConverter = new PromoCodeAliasStatusEnumConverter(Constants.PromoCodeAliasStatusIds);
        }

        public Task<AsyncCallEventArgs> GetPromoCode(BLBaseGUID promoCodeId)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PROMOTIONAL_CODE_FOR_EDIT,
                server,
                new object[] { promoCodeId },
                typeof(BLPromoCode));
        }

        /// <summary>
        /// returnType tells the call which type the reply should be read as; PromoCodeService
        /// passes the type it was built with.
        /// </summary>
        public Task<AsyncCallEventArgs> SavePromoCode(BLPromoCode promoCode, System.Type returnType)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_PROMOTIONAL_CODE,
                server,
                new object[] { promoCode.CreateTransport() },
                returnType);
        }

        public Task<AsyncCallEventArgs> GetPayoutDetails(BLBaseGUID promoCodeId)
        {
            // The first argument marks the payout details request as one for a promo code rather
            // than another promotion kind.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PROMOTION_PAYOUT_DETAILS,
                server,
                new object[] { Constants.PromotionPayoutDetailsTypeIds.Promocode, promoCodeId },
                typeof(PromoCodePayoutDetails));
        }

        public async Task<CallResult<BLCsvData>> ExportAliases(BLBaseGUID promoCodeId, bool exportActive, bool exportUsed)
        {
            // Unlike the other calls, which pass the BLBaseGUID as is, this request carries the id
            // in transport form inside an argument object.
            var arges = new TExportPromoCodeAliasesArgs
            {
                promoCodeGuid = TLConverter.PrepareGuid(promoCodeId),
                exportActive = exportActive,
                exportUsed = exportUsed
            };

            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                 MethodIdCM.EXPORT_PROMO_CODE_ALIASES,
                server,
                new object[] { arges });

            // Single throws if a loaded reply holds no CSV object or more than one.
            return eventArgs.IsLoaded
                 ? new CallResult<BLCsvData>(eventArgs.Objects.Cast<BLCsvData>().Single())
                 : CallResult<BLCsvData>.Empty;
        }

        public async Task<ListCallResult<PromoCodeAlias>> AddAliases(BLBaseGUID promoCodeId, int aliasesCount)
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                 MethodIdCM.ADD_PROMO_CODE_ALIASES,
                server,
                new object[] { promoCodeId, aliasesCount });

            // The list holds whatever aliases the server returns, each mapped through CreateAlias.
            return eventArgs.IsLoaded
                 ? new ListCallResult<PromoCodeAlias>(eventArgs.Objects.Cast<TPromoCodeAlias>().Select(CreateAlias).ToList())
                 : ListCallResult<PromoCodeAlias>.EmptyList;
        }

        public async Task<ListCallResult<PromoCodeAlias>> GetAliases(BLBaseGUID promoCodeId)
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                 MethodIdCM.VIEW_ALL_PROMO_CODE_ALIASES,
                server,
                new object[] { promoCodeId });

            return eventArgs.IsLoaded
                 ? new ListCallResult<PromoCodeAlias>(eventArgs.Objects.Cast<TPromoCodeAlias>().Select(CreateAlias).ToList())
                 : ListCallResult<PromoCodeAlias>.EmptyList;
        }

        public async Task<ListCallResult<PromoCodeAlias>> DeleteAliases(BLBaseGUID promoCodeId, IReadOnlyList<string> aliases)
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.DELETE_PROMO_CODE_ALIASES,
                server,
                new object[] { promoCodeId, aliases.ToArray() });

            return eventArgs.IsLoaded
                 ? new ListCallResult<PromoCodeAlias>(eventArgs.Objects.Cast<TPromoCodeAlias>().Select(CreateAlias).ToList())
                 : ListCallResult<PromoCodeAlias>.EmptyList;
        }

        private PromoCodeAlias CreateAlias(TPromoCodeAlias transport)
        {
            return new PromoCodeAlias(transport.name, aliasStatusConverter.CreateEnum(transport.status));
        }

        public async Task<ListCallResult<string>> GetPromoCodesForGiveBonus(bool massMode)
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_PROMO_CODES_FOR_GIVE_BONUS,
                server,
                new object[] { massMode });

            // A loaded reply must hold exactly one BLStrings object, whose Strings become the
            // list.
            return eventArgs.IsLoaded
                 ? new ListCallResult<string>(eventArgs.Objects.Cast<BLStrings>().Single().Strings)
                 : ListCallResult<string>.EmptyList;
        }

        public async Task<ListCallResult<BLBaseBonusSetting>> GetBonusSettingsForGiveBonus(
            string promoName, bool massMode)
        {
            AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.VALIDATE_PROMO_CODE_FOR_GIVE_BONUS_AND_RETURN_BONUSES,
                server,
                new object[] { massMode, promoName });
            // There are three outcomes: a loaded reply gives the bonus settings, a failed reply
            // with logic errors gives a failed result, and anything else gives an empty list.
            if (eventArgs.IsLoaded)
            {
                return new ListCallResult<BLBaseBonusSetting>(eventArgs.Objects.Cast<BLBaseBonusSetting>().ToList());
            }
            else if (eventArgs.LogicErrors.Any())
            {
                // Only the code of the first logic error is kept; any further errors are dropped.
                return ListCallResult<BLBaseBonusSetting>.Failed(eventArgs.LogicErrors.First().Code);
            }

            return ListCallResult<BLBaseBonusSetting>.EmptyList;
        }

        public Task<bool> GiveBonus(
            IReadOnlyList<BLBaseGUID> playerIds,
            string promoCode,
            IReadOnlyList<BLBaseBonusSetting> bonusSettings,
            string comment,
            BLBaseGUID emailTemplateId)
        {
            var args = new BLGiveBonusArgs(bonusSettings, comment, playerIds, promoCode, emailTemplateId);
            // The reply is reduced to its IsLoaded flag, so callers cannot see why a call failed;
            // if the call task faults, reading t.Result rethrows inside the continuation.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GIVE_BONUS,
                server,
                new object[] { args.CreateTransport() }
            ).ContinueWith(t => t.Result.IsLoaded);
        }
    }
}
