/*
 * Drives the form that views or edits an existing payment means. The public constructor chains to
 * the private one, which creates a PaymentMeansForm bound to the shared bean, and then fills the
 * bean's captions and read-only flag. UpdateAfterLoadProperties, an override of the base class,
 * starts loading the stored values. OnPaymentMeansParametersValueLoaded copies the detail values
 * and the user, status and deposit texts into the bean, then raises OnPaymentMeanPropertiesLoaded.
 * The two cashout-request entry points open the form first and then load values tied to a request.
 * Saving calls UpdatePaymentMean with the stored id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class OpenPaymentMeansActionLogic : BasePaymentMeansActionLogic
    {
        private const int SMALL_FONT_SIZE = 7;

        private readonly BLBaseGUID paymentMeansId;

        /// <summary>
        /// The chained private constructor runs first, so the form already exists when these bean
        /// fields are set.
        /// </summary>
        public OpenPaymentMeansActionLogic(PaymentMeansRepository repository,
                                            BLBaseGUID paymentMeansType,
                                            BLBaseGUID paymentMeansId,
                                            bool isReadOnly,
                                            IServer server) : this(repository, server)
        {
            this.paymentMeansId = paymentMeansId;
            bean.IsReadOnly = isReadOnly;
            bean.SelectedType = paymentMeansType;

            var groupCaptionDictionary = dictionaries.GetDictionary("DYID_PAYMENT_MEANS_TYPE");
            // The dictionary lookup by type gives the prefix of the group caption, producing
            // "<type name> info".
            var groupCaptionPrefix = groupCaptionDictionary[paymentMeansType];

            bean.GroupCaption = groupCaptionPrefix + " info";
            bean.OkButtonCaption = "Save";
            // Read-only forms get the captions Close and View; editable forms get Cancel and Edit.
            bean.CancelButtonCaption = isReadOnly ? "Close" : "Cancel";
            var prefix = isReadOnly ? "View" : "Edit";
            bean.FormCaption = prefix + " payment means";
        }

        /// <summary>
        /// As an async void method, its exceptions cannot reach the caller, so they are caught here
        /// and passed to MessageHelper.ProcessError.
        /// </summary>
        public async void CallSavedInCashoutRequest(BLBaseGUID cashoutRequestId)
        {
            try
            {
                // The request starts only after OpenForm has completed.
                await OpenForm();
                var result = await repository.ViewPaymentMeansSavedInCashoutRequest(cashoutRequestId);
                OnPaymentMeansParametersValueLoaded(result);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        public async void CallForCashoutRequest(BLBaseGUID cashoutRequestId)
        {
            try
            {
                await OpenForm();
                // Unlike the saved variant, this call also passes this logic's paymentMeansId.
                var result = await repository.ViewPaymentMeansForCashoutRequest(cashoutRequestId, paymentMeansId);
                OnPaymentMeansParametersValueLoaded(result);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        private OpenPaymentMeansActionLogic(PaymentMeansRepository repository, IServer server) : base(repository,
            server)
        {
            form = new PaymentMeansForm(bean);
        }

        private void OnPaymentMeansParametersValueLoaded(AsyncCallEventArgs obj)
        {
            // A result that did not load leaves the bean unchanged and raises no loaded callback.
            if (!obj.IsLoaded)
            {
                return;
            }

            // An empty result makes First throw; every caller catches that and passes it to
            // MessageHelper.
            var paymentMeansDescription = obj.Objects.Cast<BLPaymentMeansView>().First();

            UpdatePropertiesValue(bean.Properties, paymentMeansDescription);

            var user = paymentMeansDescription.User;
            bean.UserId = user.Guid;

            var groupCaptionDictionary = dictionaries.GetDictionary("DYID_USER_TYPE");
            var userTypeName = groupCaptionDictionary[user.UserType];
            bean.PlayerInfoText = GetPlayerInfo(userTypeName, user.Name, user.FullName);

            bean.PmInfoText = GetPmInfo(paymentMeansDescription.PaymentMeansNumber,
                paymentMeansDescription.PaymentMeansTypeName, paymentMeansDescription.Status);

            bean.DepositInfoText = GetDepositInfo(paymentMeansDescription.Deposits,
                paymentMeansDescription.Withdrawals);

            // Raised last, after every bean text has been set.
            bean.OnPaymentMeanPropertiesLoaded?.Invoke();
        }

        protected override void UpdateAfterLoadProperties()
        {
            LoadPaymentMeansParametersValue();
        }

        private async void LoadPaymentMeansParametersValue()
        {
            try
            {
                AsyncCallEventArgs result;
                // Read-only mode uses the view request and editable mode uses the edit request.
                result = bean.IsReadOnly ? await repository.GetPaymentMeansForView(paymentMeansId) : await repository.GetPaymentMeansForEdit(paymentMeansId);

                OnPaymentMeansParametersValueLoaded(result);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Example: ("T", "L", "F") gives "T &lt;b&gt;L&lt;/b&gt; (F)&lt;br&gt;".
        /// </summary>
        private static string GetPlayerInfo(string userTypeName, string userLogin, string userFullName)
        {
            var info = string.Format("<b>{0}</b>", userLogin);
            return userTypeName + " " + info + " (" + userFullName + ")<br>";
        }

        private static string GetPmInfo(string paymentMeansNumber, string paymentMeansTypeName, string status)
        {
            var info = string.Format("<b>{0}</b>", paymentMeansNumber);
            return paymentMeansTypeName + " " + info + " (" + status + ")<br>";
        }

        private static string GetDepositInfo(string deposits, string withdrawals)
        {
            // Example: deposits "D" and withdrawals "W" give "<size=7>D | W</size>".
            return string.Format("<size={0}>{1}</size>", SMALL_FONT_SIZE, deposits + " | " + withdrawals);
        }

        /// <summary>
        /// Details are keyed by property key; keys with no matching property are skipped. Dates use
        /// DateTime.Parse with the current culture. Strings are assigned directly.
        /// </summary>
        private static void UpdatePropertiesValue(IReadOnlyCollection<ListItemProperty> properties,
            BLPaymentMeansView descriptions)
        {
            var propertiesWithValues = descriptions.Details;
            if (propertiesWithValues == null)
            {
                return;
            }

            foreach (var pair in propertiesWithValues)
            {
                if (!properties.Any(prop => prop.Key.Equals(pair.Key)))
                {
                    continue;
                }

                var propertyByKey = properties.First(prop => prop.Key.Equals(pair.Key));

                if (propertyByKey.Type == typeof(DateTime))
                {
                    propertyByKey.Value = DateTime.Parse(pair.Value);
                }
                else if (propertyByKey.Type == typeof(TypesSelector))
                {
                    // Hyphens are removed so that Guid-style text becomes a BLBaseGUID. The
                    // existing selector is re-selected rather than replaced; if Value is not a
                    // TypesSelector, the pair is ignored.
                    var countryId = new BLBaseGUID(pair.Value.Replace("-", ""));
                    if (propertyByKey.Value is TypesSelector typesSelector)
                    {
                        typesSelector.Select(countryId);
                    }
                }
                else
                {
                    propertyByKey.Value = pair.Value;
                }
            }
        }

        /// <summary>
        /// Saves to the payment means id given at construction.
        /// </summary>
        protected override Task<AsyncCallEventArgs> SaveMethod(
            IEnumerable<BLPaymentMeansProperty> paymentMeansProperties) =>
            repository.UpdatePaymentMean(paymentMeansId, paymentMeansProperties);
    }
}
