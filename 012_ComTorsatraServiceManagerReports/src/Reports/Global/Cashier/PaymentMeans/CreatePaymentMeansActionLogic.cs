/*
 * Creation variant of the payment-means logic. The constructor sets the bean's captions, fills the
 * payment-system list from a server dictionary ordered by value, builds the form and attaches a
 * user finder limited to the given user types and their statuses. A finder selection sets the
 * bean's user id and type, and SaveMethod later uses that type to choose the player or agent
 * create call. Callers may preset the user with SelectUser or the type with
 * SelectPaymentMeansType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class CreatePaymentMeansActionLogic : BasePaymentMeansActionLogic
    {
        private readonly FindSingleObjectPresenter<FoundUserRow> findUserPresenter;

        public CreatePaymentMeansActionLogic(PaymentMeansRepository repository, ICollection<BLBaseGUID> userTypes, IServer server) : base(repository, server)
        {
            bean.FormCaption = "Create payment means";
            bean.GroupCaption = "Payment means info";
            bean.OkButtonCaption = "Create";
            bean.CancelButtonCaption = "Cancel";
            IDictionary<BLBaseGUID, string> itemSource = AllDictionaries.Instance.GetDictionary("DYID_SUPPORTED_UNIFIED_PAYMENT_MEANS_TYPE", server);
            bean.PaymentSystemItems = ComboHelper.CreateOrderedByValueComboDictionaryItems(itemSource);
            // With IsCreate set, OpenForm skips the first property load and GetListItemProperties
            // keeps PmNumber and SecureId items visible.
            bean.IsCreate = true;
            form = new PaymentMeansForm(bean);

            // Each user type is paired with the statuses a found user may have. Players allow
            // Active, Locked, Pending or Restricted, and agents allow Active, Locked or Pending.
            // Any other type throws ArgumentException while the constructor runs.
            IReadOnlyCollection<BLUserTypeAndStatuses> types = userTypes.Select(userType => new BLUserTypeAndStatuses(userType, GetActiveStatuses(userType))).ToList();
            findUserPresenter = new FindSingleObjectPresenter<FoundUserRow>(bean.FindUserView, new FindUserService(types, server))
            {
                SelectionChanged = ReferralSelected
            };
        }

        private ICollection<BLBaseGUID> GetActiveStatuses(BLBaseGUID userType)
        {
            BLUserTypes type = constants.UserTypes;
            if(type.Player.Equals(userType))
            {
                BLPlayerStatus status = constants.PlayerStatus;
                return new List<BLBaseGUID> {status.Active, status.Locked, status.Pending, status.Restricted};
            }

            if (type.Agent.Equals(userType))
            {
                BLAgentStatuses status = constants.AgentStatuses;
                return new List<BLBaseGUID> {status.Active, status.Locked, status.Pending};
            }

            throw new ArgumentException("Incorrect type of user");
        }

        public void SelectUser(FoundUserRow user)
        {
            findUserPresenter.Select(user);
            findUserPresenter.SetReadOnly();
        }

        /// <summary>
        /// Sets the type and raises OnSetReadOnlyPaymentMean. It does not load the properties
        /// itself.
        /// </summary>
        public void SelectPaymentMeansType(BLBaseGUID paymentMeansId)
        {
            bean.SelectedType = paymentMeansId;
            bean.OnSetReadOnlyPaymentMean?.Invoke();
        }

        /// <summary>
        /// Clearing the selection sets UserId to null but leaves UserType unchanged. OnUserSelected
        /// is raised in both cases.
        /// </summary>
        private void ReferralSelected()
        {
            FoundUserRow user = findUserPresenter.Selected;
            if (user == null)
            {
                bean.UserId = null;
            }
            else
            {
                bean.UserId = user.User.Guid;
                bean.UserType = user.User.UserType;
            }

            bean.OnUserSelected?.Invoke();
        }

        protected override void UpdateAfterLoadProperties()
        {
            bean.OnPaymentMeanPropertiesLoaded?.Invoke();
        }

        /// <summary>
        /// If UserType equals the Player constant, the player call receives UserId, SelectedType
        /// and the property pairs, and Agent works the same way. Any other type throws, and OnSave
        /// passes that exception to ProcessError.
        /// </summary>
        protected override Task<AsyncCallEventArgs> SaveMethod(IEnumerable<BLPaymentMeansProperty> paymentMeansProperties)
        {
            if (bean.UserType.Equals(constants.UserTypes.Player))
                return repository.CreatePaymentMeansForPlayer(bean.UserId, bean.SelectedType, paymentMeansProperties);

            if (bean.UserType.Equals(constants.UserTypes.Agent))
                return repository.CreatePaymentMeansForAgent(bean.UserId, bean.SelectedType, paymentMeansProperties);

            throw new ArgumentException("Incorrect type of user");
        }
    }
}
