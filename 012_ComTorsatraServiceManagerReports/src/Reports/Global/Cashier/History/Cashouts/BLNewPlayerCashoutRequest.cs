/*
 * Copies selected values from an existing BLPlayerCashoutRequest once, in the constructor, and
 * keeps them read-only. ConverToTransport then builds the TPlayerCashoutRequest that the
 * transportable base class works with, filling in the player reference and the pending amount.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;

using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    class BLNewPlayerCashoutRequest : BLBaseLogicTransportable<TPlayerCashoutRequest>
    {
        readonly BLUser user;

        readonly Money pendingAmount;

        readonly string comment;

        readonly BLBaseGUID paymentSystem;
        readonly BLBaseGUID paymentMeans;
        readonly Money taxAmount;

        /// <summary>
        /// Guid is copied too, so this object has the same identity as the source request. Comment
        /// comes from UserComment, which already has any user comment prefix joined in.
        /// </summary>
        public BLNewPlayerCashoutRequest(BLPlayerCashoutRequest cashoutRequest)
        {
            Guid = cashoutRequest.Guid;
            user = cashoutRequest.User;
            pendingAmount = cashoutRequest.PendingAmount;
            comment = cashoutRequest.UserComment;

            paymentSystem = cashoutRequest.PaymentSystem;
            paymentMeans = cashoutRequest.PaymentMeans;

            taxAmount = cashoutRequest.TaxAmount;
        }

        public BLUser User
        {
            get { return user; }
        }

        public Money PendingAmount
        {
            get { return pendingAmount; }
        }

        public string Comment
        {
            get { return comment; }
        }

        public BLBaseGUID PaymentSystem
        {
            get { return paymentSystem; }
        }

        public BLBaseGUID PaymentMeans
        {
            get { return paymentMeans; }
        }

        public Money TaxAmount
        {
            get { return taxAmount; }
        }

        /// <summary>
        /// Only the player's GUID and the pending amount go into the request, with the player sent
        /// as a TUser that carries just the guid. Comment, payment system, payment means and tax
        /// are kept only on this object.
        /// </summary>
        protected override TPlayerCashoutRequest ConverToTransport()
        {
            TPlayerCashoutRequest request = new TPlayerCashoutRequest();

            TUser playerUser = new TUser
            {
                guid = TLConverter.PrepareGuid(user.Guid)
            };
            request.player = playerUser;

            request.pendingAmount = TLConverter.PrepareMoney(pendingAmount);

            return request;
        }
    }
}
