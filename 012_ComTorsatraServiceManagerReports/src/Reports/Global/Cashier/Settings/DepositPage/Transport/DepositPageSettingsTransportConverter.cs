/*
 * Converts deposit page settings between their transport form and DepositPageSettings in both
 * directions. The constructor reads a transport object into Value, building the ChargeAmount and
 * the payment methods. Each text block is paired with its enabled flag. The static
 * ConvertToTransport does the reverse and is what the repository uses when saving.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.Transport
{
    public class DepositPageSettingsTransportConverter
    {
        public DepositPageSettingsTransportConverter(TDepositPageSettings transport, IServer server)
        {
            var id = transport.guid.GetBaseGUID();

            var defaultAmounts = transport.defaultAmount.GetCurrencyMoneysArray();
            // With no preset data this gives an empty set, as the ChargeAmount constructor throws on null.
            var presetAmounts = (transport.addAmountPresets ?? Enumerable.Empty<TDepositPageAmountPreset>()).ToDictionary(preset => preset.currency.Create(), preset => preset.amounts.GetDecimalArray());
            // If two presets create the same currency, ToDictionary above throws
            // ArgumentException, so each currency appears once here.
            var chargeAmount = new ChargeAmount(defaultAmounts, presetAmounts)
            {
                IsDefaultAmountsEnabled = transport.defaultAmountEnabled,
                IsPresetsEnabled = transport.addAmountPresetsEnabled,
            };

            // DepositPageSettings validates id and face, so a transport with an empty guid or an
            // empty face throws here. ToList forces the lazy payment method mapping, so unknown
            // method types also throw here.
            Value = new DepositPageSettings(id, transport.face)
            {
                PaymentMethods = TransportConverter.Create(transport.paymentMethods).ToList(),

                IntroText = Page.TransportConverter.Create(transport.introText, transport.introTextEnabled),
                TextAboveButton = Page.TransportConverter.Create(transport.textAboveDepositButton, transport.textAboveDepositButtonEnabled),
                BottomText = Page.TransportConverter.Create(transport.bottomText, transport.bottomTextEnabled),
                IsPromoOffersEnabled = transport.promoOffersEnabled,
                ChargeAmount = chargeAmount,
            };
        }

        public DepositPageSettings Value { get; }

        public static TDepositPageSettings ConvertToTransport(DepositPageSettings settings)
        {
            // Each currency entry becomes one transport preset carrying that currency and its list
            // of amounts.
            var presets = settings.ChargeAmount.PresetAmounts?.Select(preset => new TDepositPageAmountPreset
            {
                currency = preset.Key.ConvertToTransport(),
                amounts = preset.Value.PrepareDecimalArray()
            }).ToArray();

            // IntroText, TextAboveButton, BottomText and ChargeAmount are dereferenced without
            // checks, so each must be set. PaymentMethods may be null, because the extension then
            // returns an empty sequence.
            return new TDepositPageSettings
            {
                guid = settings.Id.PrepareGuid(),
                face = settings.Face,
                paymentMethods = settings.PaymentMethods.ConvertToTransport().ToArray(),
                introTextEnabled = settings.IntroText.IsEnabled,
                introText = settings.IntroText.LocalizedTexts.PrepareLocalizedStrings(),
                textAboveDepositButtonEnabled = settings.TextAboveButton.IsEnabled,
                textAboveDepositButton = settings.TextAboveButton.LocalizedTexts.PrepareLocalizedStrings(),
                bottomTextEnabled = settings.BottomText.IsEnabled,
                bottomText = settings.BottomText.LocalizedTexts.PrepareLocalizedStrings(),
                promoOffersEnabled = settings.IsPromoOffersEnabled,
                defaultAmountEnabled = settings.ChargeAmount.IsDefaultAmountsEnabled,
                defaultAmount = settings.ChargeAmount.DefaultAmounts.PrepareCurrencyMoneysArray(),
                addAmountPresetsEnabled = settings.ChargeAmount.IsPresetsEnabled,
                addAmountPresets = presets
            };
        }
    }
}
