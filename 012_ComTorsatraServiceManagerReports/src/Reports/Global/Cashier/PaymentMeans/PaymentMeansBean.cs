/*
 * Shared state between the payment-means action logic and its form. The logic writes captions,
 * info texts and flags here, and UpdatePropertiesValue writes values into the property items in
 * place. The delegates are callback slots; the shown logic invokes only
 * OnPaymentMeanPropertiesLoaded, after all the info texts are filled.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class PaymentMeansBean
    {
        /// <summary>
        /// Public delegate fields rather than events, so any holder can replace or invoke them.
        /// </summary>
        public Action OnSave;
        public Action OnSaveComplete;

        public ComboDictionaryItems<BLBaseGUID> PaymentSystemItems { get; set; }

        public Action OnPaymentMeanPropertiesLoading;

        public Action OnPaymentMeanPropertiesLoaded;

        public Action OnSetReadOnlyPaymentMean;

        public Action OnUserSelected;

        public IReadOnlyCollection<ListItemProperty> Properties { get; set; }

        public IServer Server { get; set; }
        public FindUserView FindUserView { get; set; }
        public BLBaseGUID SelectedType { get; set; }

        public string FormCaption { get; set; }

        public string GroupCaption { get; set; }

        /// <summary>
        /// PlayerInfoText, PmInfoText and DepositInfoText hold markup with &lt;b&gt;, &lt;br&gt;
        /// and &lt;size&gt; tags.
        /// </summary>
        public string PlayerInfoText { get; set; }

        public string PmInfoText { get; set; }

        public string DepositInfoText { get; set; }

        public string OkButtonCaption { get; set; }
        public string CancelButtonCaption { get; set; }

        public bool IsCreate { get; set; }
        public bool IsReadOnly { get; set; }
        public BLBaseGUID UserType { get; set; }

        public BLBaseGUID UserId { get; set; }
    }
}
