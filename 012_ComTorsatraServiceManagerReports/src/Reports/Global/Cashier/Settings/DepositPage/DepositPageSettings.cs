/*
 * An entity that holds the deposit page settings for one face: three text blocks, payment methods,
 * charge amounts and the promo offers flag. Only id and face are validated, and they are fixed at
 * construction. The other properties are freely settable and stay null until assigned.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage
{
    public class DepositPageSettings : Entity
    {
        public DepositPageSettings(BLBaseGUID id, string face)
            : base(id)
        {
            // These checks run after the base constructor has already received id.
            if (id == null)
                throw new ArgumentNullException();
            if (id.IsEmpty)
                throw new ArgumentOutOfRangeException(nameof(id), "id is empty");
            if (string.IsNullOrEmpty(face))
                throw new ArgumentOutOfRangeException(nameof(face), "face is null or empty");

            Face = face;
        }

        public string Face { get; }

        public TextBlock IntroText { get; set; }
        public TextBlock TextAboveButton { get; set; }
        public TextBlock BottomText { get; set; }
        public System.Collections.Generic.ICollection<Page.PaymentMethod> PaymentMethods { get; set; }
        public ChargeAmount ChargeAmount { get; set; }
        public bool IsPromoOffersEnabled { get; set; }
    }
}
