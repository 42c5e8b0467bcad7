/*
 * Runs the prepaid-card activation dialog. A shared bean carries the data, and its Save,
 * CheckRange and Validate delegates are wired to the private methods here before the form is
 * opened. In list mode the card ids come from the constructor, and a pre-activation check for them
 * is sent to the server before the form is shown. In range mode the form supplies ranges and
 * starts the same check through CheckRange. Each async completion handler copies the check result
 * into the bean and then invokes a GUI callback that the form assigned on the bean, passing
 * whether the call loaded.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class ActivatePrepaidCardsActionLogic
    {
        private readonly ActivatePrepaidCardsBean bean;
        private readonly BLGUIDList cardsIds;
        private readonly IServer server;

        /// <summary>
        /// Both public constructors chain here, so the bean's delegates are always wired before any
        /// form receives the bean.
        /// </summary>
        private ActivatePrepaidCardsActionLogic()
        {
            bean = new ActivatePrepaidCardsBean();
            bean.Save = Save;
            bean.CheckRange = CheckRange;
            bean.Validate = Validate;
        }

        public ActivatePrepaidCardsActionLogic(IServer server)
            : this()
        {
            this.server = server;
            bean.IsRange = true;
        }

        public ActivatePrepaidCardsActionLogic(IServer server, BLGUIDList cardsIds)
            : this(server)
        {
            this.cardsIds = cardsIds;
            // The chained constructor has already set IsRange to true, and this assignment
            // overrides it, so supplying an id list selects list mode.
            bean.IsRange = false;
        }

        public void Call()
        {
            var prepaidCardsEmissionPaymentTypes = AllDictionaries.Instance.GetDictionary("SYNTH_CARDS_EMISSION_PAYMENT_TYPE", server);
            var sessionData = GetSessionData(server);
            // The payment-type combo items are built from the emission payment-type dictionary
            // together with the session's current-balance constant.
            bean.PaymentMethodTypes = ComboHelper.CreateComboDictionaryItems(prepaidCardsEmissionPaymentTypes, sessionData.Constants.PrepaidCardsEmissionPaymentType.CurrentBalance);
            var config = sessionData.PrepaidCardsConfig;
            bean.CardsMask = config.CardsMaskData.RegExpMask;
            bean.HasAgentsFeature = FeatureManager.Instance.HasFeature(new BaseUI.Feature(FeatureKeys.AGENTS), server);
            var activatePrepaidCardsForm = new ActivatePrepaidCardsForm(bean);
            // The check is asynchronous and may finish after Show. Its handler reaches the form
            // only through UpdateGUIAfterCheck, so the form has to assign that callback by the
            // time the check completes.
            if (!bean.IsRange)
            {
                var args = new BLPrepaidCardIdentifiers(cardsIds);
                SimplifiedServiceCall.AsyncCall(MethodIdCM.CHECK_PREPAID_CARDS_BEFORE_ACTIVATION, server, args.CreateTransport(), PrepaidCardsCheckFinished);
            }
            activatePrepaidCardsForm.Show();
        }

        private static BLSessionData GetSessionData(IServer server)
        {
            return SessionDataCache.Instance[server];
        }

        /// <summary>
        /// Called by the form through bean.CheckRange, and it uses whatever Ranges the bean holds
        /// at that moment.
        /// </summary>
        private void CheckRange()
        {
            var args = new BLPrepaidCardIdentifiers(bean.Ranges);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CHECK_PREPAID_CARDS_BEFORE_ACTIVATION, server, args.CreateTransport(), PrepaidCardsRangesCheckFinished);
        }

        /// <summary>
        /// Example: cards have an owner, current balance is selected, OwnerBalance is 100 and
        /// CardsCost is 150, so this shows the error and returns false. Any other payment type, or
        /// cards without an owner, returns true. The figures come from the last completed check.
        /// </summary>
        private bool Validate()
        {
            if (bean.CardsHaveOwner)
            {
                var paymentType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.PaymentMethodTypes);
                var prepaidCardsEmissionPaymentType = GetSessionData(server).Constants.PrepaidCardsEmissionPaymentType;
                if (paymentType.Equals(prepaidCardsEmissionPaymentType.CurrentBalance) && bean.OwnerBalance < bean.CardsCost)
                {
                    MessageHelper.ShowErrorMessage(Resources.AGENT_DOES_NOT_HAVE_ENOUGH_MONEY_TO_ACTIVATE_SELECTED_CARDS);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the selected payment type from the combo items and picks identifiers by mode, just
        /// as the checks do. It reads none of the check result fields.
        /// </summary>
        private void Save()
        {
            var paymentMethodType = ComboHelper.GetComboDictionaryItemKey<BLBaseGUID>(bean.PaymentMethodTypes);
            var ids = bean.IsRange
                ? new BLPrepaidCardIdentifiers(bean.Ranges)
                : new BLPrepaidCardIdentifiers(cardsIds);
            var args = new BLActivatePrepaidCardsArgs(ids, paymentMethodType);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.ACTIVATE_PREPAID_CARDS, server, args.CreateTransport(), ActivatePrepaidCardsFinished);
        }

        /// <summary>
        /// Copies counts, cost, balance and error flags from the check result. The owner is
        /// recorded only when there is no multiple-owners error and an owner is present, otherwise
        /// the login and full name stay null.
        /// </summary>
        private void UpdateCardsInfo(BLPrepaidCardsActivationCheckResult result)
        {
            bean.CardsCount = result.InactiveCount;
            bean.CardsCost = result.InactiveCost.Value;
            bean.OwnerBalance = result.OwnerBalance.Value;
            bean.NoCardsError = result.NoCardsError;
            bean.Valid = result.Valid;
            bean.InvalidStatusError = result.InvalidStatusError;
            bean.TooManyCardsError = result.TooManyCardsError;
            var owner = result.Owner;
            // MultipleOwnersError, the owner fields and CardsHaveOwner are reset on every check, so
            // nothing from an earlier check carries over.
            bean.MultipleOwnersError = result.MultipleOwnersError;
            bean.OwnerLogin = null;
            bean.OwnerFullName = null;
            bean.CardsHaveOwner = false;
            if (result.MultipleOwnersError)
            {
                bean.MultipleOwnersError = true;
            }
            else if (owner != null)
            {
                bean.OwnerLogin = owner.Name;
                bean.OwnerFullName = owner.FullName;
                bean.CardsHaveOwner = true;
            }
            else
            {
                bean.CardsHaveOwner = false;
            }
        }

        /// <summary>
        /// The bean fields are updated only when the call loaded, so on failure they keep their
        /// earlier values. The callback still runs with false so the form can react.
        /// </summary>
        private void PrepaidCardsCheckFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var result = CollectionUtils.GetFirstElement<BLPrepaidCardsActivationCheckResult>(eventArgs.Objects);
                UpdateCardsInfo(result);
            }
            if (bean.UpdateGUIAfterCheck != null)
            {
                bean.UpdateGUIAfterCheck(eventArgs.IsLoaded);
            }

        }
        /// <summary>
        /// Same flow as the list check, but it reports through UpdateGUIAfterCheckRange, so the
        /// form can tell a range check apart from the initial list check.
        /// </summary>
        private void PrepaidCardsRangesCheckFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var result = CollectionUtils.GetFirstElement<BLPrepaidCardsActivationCheckResult>(eventArgs.Objects);
                UpdateCardsInfo(result);
            }
            if (bean.UpdateGUIAfterCheckRange != null)
            {
                bean.UpdateGUIAfterCheckRange(eventArgs.IsLoaded);
            }

        }
        /// <summary>
        /// The call's returned objects are not read here. The form receives only whether the call
        /// loaded.
        /// </summary>
        private void ActivatePrepaidCardsFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            if (bean.UpdateGUIAfterPrepaidCardsActivation != null)
            {
                bean.UpdateGUIAfterPrepaidCardsActivation(eventArgs.IsLoaded);
            }
        }
    }
}
