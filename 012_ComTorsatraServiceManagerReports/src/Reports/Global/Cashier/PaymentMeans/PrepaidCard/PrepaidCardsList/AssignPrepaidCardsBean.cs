/*
 * Holds the state of the assign-prepaid-cards dialog, shared between AssignPrepaidCardsActionLogic
 * and the form. It carries server check results, agent selection data, user input such as Ranges
 * and ActivateCards, and delegate fields through which each side calls the other. The properties
 * simply pass values through, with no validation or change notification.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList {
    internal class AssignPrepaidCardsBean {
        private int activeCardCount;
        private int inactiveCardCount;
        private int ownersCount;
        /// <summary>
        /// Set only when an agent is selected. Save reads its Value for the balance check.
        /// </summary>
        private Money agentBalance;
        private bool activateCards;
        /// <summary>
        /// The cost of the inactive cards from the latest check, compared with agentBalance in
        /// Save.
        /// </summary>
        private decimal inactiveCardsCost;
        private bool userFound;
        /// <summary>
        /// True selects ranges and false selects the card id list; the logic's constructor sets it.
        /// </summary>
        private bool isRange;
        private bool valid;

        private bool tooManyCardsError;
        private bool noCardsError;
        private bool invalidStatusError;
        private string cardsMask;

        private ComboDictionaryItems<BLBaseGUID> paymentMethodTypes;
        /// <summary>
        /// Ranges entered by the user in range mode, sent by both CheckRange and Save.
        /// </summary>
        private ICollection<BLPrepaidCardsRange> ranges;
        /// <summary>
        /// Save and CheckRange are set by the logic's constructor and called by the form.
        /// </summary>
        public SimpleHandler Save; 
        public SimpleHandler CheckRange; 
        /// <summary>
        /// Must be set before an agent can be selected, because AgentSelected calls it without a
        /// null check.
        /// </summary>
        public SimpleHandler UpdateGuiAfterAgentSelected; 
        /// <summary>
        /// These handlers receive whether the server call loaded, and the logic checks each one for
        /// null before calling it.
        /// </summary>
        public BoolHandler UpdateGUIAfterAssignmentPrepaidCards; 
        public BoolHandler UpdateGUIAfterCheck; 
        public BoolHandler UpdateGUIAfterCheckRange; 

        public FindUserView FindUserView {
            get; set;
        }

        public int ActiveCardCount {
            get => activeCardCount;
            set => activeCardCount = value;
        }

        public int InactiveCardCount {
            get => inactiveCardCount;
            set => inactiveCardCount = value;
        }
        public bool ActivateCards {
            get => activateCards;
            set => activateCards = value;
        }
        
        public int OwnersCount {
            get => ownersCount;
            set => ownersCount = value;
        }
        
        public decimal InactiveCardsCost {
            get => inactiveCardsCost;
            set => inactiveCardsCost = value;
        }

        public Money AgentBalance {
            get => agentBalance;
            set => agentBalance = value;
        }
        
        public ComboDictionaryItems<BLBaseGUID> PaymentMethodTypes {
            get => paymentMethodTypes;
            set => paymentMethodTypes = value;
        }

        public bool UserFound {
            get => userFound;
            set => userFound = value;
        }

        public ICollection<BLPrepaidCardsRange> Ranges {
            get => ranges;
            set => ranges = value;
        }
        
        /// <summary>
        /// This flag and the three error flags below are overwritten by each successful card check.
        /// </summary>
        public bool Valid {
            get => valid;
            set => valid = value;
        }

        public bool IsRange {
            get => isRange;
            set => isRange = value;
        }

        public string CardsMask {
            get => cardsMask;
            set => cardsMask = value;
        }

        public bool InvalidStatusError {
            get => invalidStatusError;
            set => invalidStatusError = value;
        }

        public bool NoCardsError {
            get => noCardsError;
            set => noCardsError = value;
        }

        public bool TooManyCardsError {
            get => tooManyCardsError;
            set => tooManyCardsError = value;
        }
    }
}
