/*
 * Backs the dialog that adds aliases to a promo code. The user enters a count, validation rejects
 * zero or negative values, and Save asks the repository to create that many aliases. On success it
 * broadcasts AliasesAddedMessage and opens NewAliasesWindow, handing over the same repository and
 * messenger.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View
{
    internal class AddAliasesViewModel : AsyncSaveViewModel
    {
        private readonly BLPromoCode promoCode;
        private readonly PromoCodeRepository repository;
        private readonly IMessenger messenger;

        private int count;

        public AddAliasesViewModel(BLPromoCode promoCode, PromoCodeRepository repository, IMessenger messenger)
        {
            this.promoCode = promoCode;
            this.repository = repository;
            this.messenger = messenger;
        }

        public string Name => promoCode.Name;

        public int Count
        {
            get => count;
            set => SetPropertyValue(ref count, value);
        }
        
        /// <summary>
        /// OnSave receives the load flag before anything else. A failed call is therefore reported
        /// and no message or window follows.
        /// </summary>
        protected override async Task Save()
        {
            var result = await repository.AddAliases(promoCode.Guid, Count);
            OnSave(result.IsLoaded);

            if (result.IsLoaded)
            {
                // The count sent is the number of aliases the repository actually returned, not
                // the number requested. For example, asking for 10 and getting 8 back sends 8.
                messenger.Send(new AliasesAddedMessage(result.Value.Count));

                var window = new NewAliasesWindow(
                    new NewAliasesViewModel(promoCode, result.Value, repository, messenger));

                window.Show();
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // A Count of 0 or -3 yields VALUE_MUST_BE_POSITIVE. Any other property yields no
            // errors.
            if (propertyName == nameof(Count) && Count <= 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }
        }
    }
}
