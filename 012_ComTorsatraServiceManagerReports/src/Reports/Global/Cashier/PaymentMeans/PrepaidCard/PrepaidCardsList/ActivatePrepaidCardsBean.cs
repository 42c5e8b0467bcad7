/*
 * Holds the state shared by the activation logic and its form, with no behaviour of its own. The
 * logic fills in the check results, the payment-type choices, the card mask and the mode, and the
 * form writes Ranges and the chosen payment type. Delegates run in both directions: the logic
 * assigns CheckRange, Save and Validate for the form to invoke, and the form assigns the
 * BoolHandler callbacks that the logic invokes after each async call. The properties only wrap
 * fields and raise no change events, so the form has to re-read values inside those callbacks.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class ActivatePrepaidCardsBean
    {
        private int cardsCount;
        private decimal cardsCost;
        private string ownerLogin;
        private string ownerFullName;
        private decimal ownerBalance;
        private bool cardsHaveOwner;
        private string cardsMask;
        private bool valid;
        private bool multipleOwnersError;
        private bool tooManyCardsError;
        private bool noCardsError;
        private bool invalidStatusError;
        private bool isRange;
        /// <summary>
        /// Also holds the user's selection, which Validate and Save read back as a BLBaseGUID key.
        /// </summary>
        private ComboDictionaryItems<BLBaseGUID> paymentMethodTypes;
        /// <summary>
        /// Read only in range mode, by the range check and by Save.
        /// </summary>
        private ICollection<BLPrepaidCardsRange> ranges;
        /// <summary>
        /// CheckRange, Save and Validate are assigned in the logic's private constructor before the
        /// form exists.
        /// </summary>
        public Action CheckRange;
        public Action Save;
        /// <summary>
        /// These three callbacks are assigned by the form. Each receives whether its server call
        /// loaded, and a null callback means that result reaches no UI.
        /// </summary>
        public BoolHandler UpdateGUIAfterCheck;
        public BoolHandler UpdateGUIAfterCheckRange;
        public Func<bool> Validate;
        public BoolHandler UpdateGUIAfterPrepaidCardsActivation;
        /// <summary>
        /// Set in Call before the form is constructed, from the agents feature check on the server.
        /// </summary>
        public bool HasAgentsFeature;

        public int CardsCount
        {
            get => cardsCount;
            set => cardsCount = value;
        }

        /// <summary>
        /// CardsCost and OwnerBalance are compared by Validate when the cards have an owner and
        /// current balance is the selected payment type.
        /// </summary>
        public decimal CardsCost
        {
            get => cardsCost;
            set => cardsCost = value;
        }

        public string OwnerLogin
        {
            get => ownerLogin;
            set => ownerLogin = value;
        }

        public string OwnerFullName
        {
            get => ownerFullName;
            set => ownerFullName = value;
        }

        public decimal OwnerBalance
        {
            get => ownerBalance;
            set => ownerBalance = value;
        }

        public ComboDictionaryItems<BLBaseGUID> PaymentMethodTypes
        {
            get => paymentMethodTypes;
            set => paymentMethodTypes = value;
        }

        /// <summary>
        /// Gates the balance check in Validate, and it is reset on every completed check result.
        /// </summary>
        public bool CardsHaveOwner
        {
            get => cardsHaveOwner;
            set => cardsHaveOwner = value;
        }

        public bool MultipleOwnersError
        {
            get => multipleOwnersError;
            set => multipleOwnersError = value;
        }

        public bool TooManyCardsError
        {
            get => tooManyCardsError;
            set => tooManyCardsError = value;
        }

        public bool NoCardsError
        {
            get => noCardsError;
            set => noCardsError = value;
        }

        public bool InvalidStatusError
        {
            get => invalidStatusError;
            set => invalidStatusError = value;
        }

        public bool Valid
        {
            get => valid;
            set => valid = value;
        }
        public ICollection<BLPrepaidCardsRange> Ranges
        {
            get => ranges;
            set => ranges = value;
        }

        public bool IsRange
        {
            get => isRange;
            set => isRange = value;
        }
        
        /// <summary>
        /// Filled from the prepaid card configuration's regular-expression mask before the form is
        /// built.
        /// </summary>
        public string CardsMask
        {
            get => cardsMask;
            set => cardsMask = value;
        }

    }
}
