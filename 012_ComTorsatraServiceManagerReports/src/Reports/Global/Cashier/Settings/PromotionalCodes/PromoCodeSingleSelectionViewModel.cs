/*
 * Shows promo codes as a single-selection list keyed by guid and sends add, edit and view requests
 * to the navigation service. It broadcasts a PromoCodeChangedMessage through the messenger when
 * the selection changes and after a successful save, so listeners can refresh.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    using System;
    using DevExpress.Mvvm;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using BizLogic;

    internal class PromoCodeSingleSelectionViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
    {
        private readonly PromoCodeNavigationService service;
        private readonly IMessenger messenger;

        public PromoCodeSingleSelectionViewModel(PromoCodeNavigationService service, IMessenger messenger)
        {
            this.service = service;
            this.messenger = messenger;

            CreateEnabled = true;
            EditEnabled = true;
        }
        
        protected override void OnSelectedItem()
        {
            base.OnSelectedItem();

            // The base handling runs first, so the selection is already updated when listeners get
            // the message.
            messenger.Send(new PromoCodeChangedMessage());
        }

        protected override void OnAdd()
        {
            service.Add(OnCreate);
        }

        protected override void OnEdit(GuidItemViewModel parameter)
        {
            service.Edit(parameter.Key, OnSave);
        }

        protected override void OnView(GuidItemViewModel parameter)
        {
            // Viewing opens the same edit flow as editing, with the same save callback.
            service.Edit(parameter.Key, OnSave);
        }

        private void OnCreate(bool isLoaded, BLPromoCodeListItem promoCode)
        {
            // A callback with isLoaded false leaves the list unchanged.
            if (isLoaded)
            {
                // The new code is added as an editable, enabled item built from its guid and name.
                AddNewItem(new GuidItemViewModel(promoCode.Guid, promoCode.Name, editable: true, enabled: true), true);
            }
        }

        private void OnSave(bool isLoaded, BLPromoCodeListItem promoCode)
        {
            if (isLoaded)
            {
                // The item is matched by guid and only its name is refreshed, and listeners are
                // then notified, just as when the selection changes.
                UpdateItem(promoCode.Guid, promoCode.Name);
                messenger.Send(new PromoCodeChangedMessage());
            }
        }
    }
}
