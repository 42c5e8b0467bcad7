/*
 * Holds the state shared by the editing logic and the settings view: loaded settings, lookup data
 * and callbacks in both directions. Face settings are compared against baselines taken at load
 * time: BaseDefaultFaceSettings for the default face and BaseFaceSettingsDictionary for the
 * others. A non-default face whose property equals the default both now and in its baseline is
 * treated as following the default. SetDefaultProperty carries default edits into such a face, and
 * HasChanges does not count them.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings 
{ 

    internal class PaymentSystemSettingsBean
    {
        public BLPaymentSystemSettings Settings { get; set; }
        public BLBaseGUID PaymentSystemId { get; set; }
        public BLPaymentSystemFaceSettings DefaultFaceSettings  { get; set; }
        public IDictionary<string, BLPaymentSystemFaceSettings> BaseFaceSettingsDictionary { get; set; }
        /// <summary>
        /// Baseline of the default face as loaded, readable only inside the bean.
        /// </summary>
        public BLPaymentSystemFaceSettings BaseDefaultFaceSettings { private get; set; }

        public IReadOnlyDictionary<CurrencyCode, string> CurrencyNames { get; set; }
        public ICollection<FeatureKeys> AvailableFeatures { get; set; }
        public IDictionary<BLBaseGUID, MessageTemplatesViewModel> MessageTemplatesViewModels { get; set; }
        public IDictionary<BLBaseGUID, BLPaymentSystem> PaymentSystems { get; set; }

        public BLEmailTemplateTypes EmailTemplateTypes { get; set; }
        public BLTransactionOperations TransactionOperations { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }
        public CashoutLimitsService CashoutLimitsService { get; set; }


        /// <summary>
        /// Callbacks set by the editing logic and invoked by the view.
        /// </summary>
        public SimpleHandler Save;
        public SimpleHandler ViewDepositLimits;
        public System.Action<BLBaseGUID> ViewFeesFromPlayers;

        /// <summary>
        /// Set by the view; the logic invokes them on the UI thread with the success flag.
        /// </summary>
        public BoolHandler OnSaveCompleted;
        public BoolHandler OnLoadCompleted;

        public bool HasChanges(BLPaymentSystemFaceSettings faceSettings) => faceSettings.Properties.Any(property => HasChanges(faceSettings, property.Key));

        /// <summary>
        /// Example: a non-default face had A like the default at load, and the default is then set
        /// to B and propagated. The value now differs from the baseline A, but it matches the
        /// default now and did in the baseline, so no change is reported.
        /// </summary>
        public bool HasChanges(BLPaymentSystemFaceSettings faceSettings, string propertyName) =>
            HasChangesWithDefaultChanges(faceSettings, propertyName) &&
            (faceSettings.IsDefault || !IsDefault(faceSettings, propertyName) || !IsBaseDefault(faceSettings, propertyName));

        /// <summary>
        /// Compares the current value with the baseline of the same face, so the face must have an
        /// entry in BaseFaceSettingsDictionary.
        /// </summary>
        private bool HasChangesWithDefaultChanges(BLPaymentSystemFaceSettings faceSettings, string propertyName) =>
            !(faceSettings.IsDefault ? BaseDefaultFaceSettings : BaseFaceSettingsDictionary[faceSettings.Face])
                .EqualsPropertyValue(faceSettings.Properties[propertyName]);

        public bool IsDefault(BLPaymentSystemFaceSettings faceSettings) => faceSettings.Properties.All(property => DefaultFaceSettings.EqualsPropertyValue(property.Value));

        public bool IsDefault(BLPaymentSystemFaceSettings faceSettings, string propertyName) => DefaultFaceSettings.EqualsPropertyValue(faceSettings.Properties[propertyName]);

        private bool IsBaseDefault(BLPaymentSystemFaceSettings faceSettings, string propertyName)
        {
            // The default face has no separate baseline to check, so it counts as following the
            // default.
            if (faceSettings.IsDefault)
            {
                return true;
            }
            var baseFaceSettings = BaseFaceSettingsDictionary[faceSettings.Face];
            return BaseDefaultFaceSettings.EqualsPropertyValue(baseFaceSettings.Properties[propertyName]);
        }

        public void SetDefaultProperty(string propertyName, string propertyValue)
        {
            foreach (var faceSettings in Settings.FaceSettingsList)
            {
                // Faces are tested before DefaultFaceSettings changes, so IsDefault compares
                // against the old default value. Updating the default first would stop any face
                // from matching.
                if (!ReferenceEquals(faceSettings, DefaultFaceSettings) &&
                    IsDefault(faceSettings, propertyName) && IsBaseDefault(faceSettings, propertyName))
                {
                    faceSettings.ChangePropertyValue(propertyName, propertyValue);
                }
            }
            DefaultFaceSettings.ChangePropertyValue(propertyName, propertyValue);
        }

        /// <summary>
        /// Reverts a face to its baseline values. For the default face this goes through
        /// SetDefaultProperty, so faces following the default are reverted with it.
        /// </summary>
        public void Undo(BLPaymentSystemFaceSettings faceSettings)
        {
            if (faceSettings.IsDefault)
            {
                foreach (var property in BaseDefaultFaceSettings.Properties)
                {
                    SetDefaultProperty(property.Key, property.Value.Value);
                }
            }
            else
            {
                var baseFaceSettings = BaseFaceSettingsDictionary[faceSettings.Face];
                foreach (var property in baseFaceSettings.Properties)
                {
                    faceSettings.ChangePropertyValue(property.Key, property.Value.Value);
                }
            }
        }

        /// <summary>
        /// Copies every current default value onto the face, without checking the baselines.
        /// </summary>
        public void ResetToDefault(BLPaymentSystemFaceSettings faceSettings)
        {
            foreach (var property in DefaultFaceSettings.Properties)
            {
                faceSettings.ChangePropertyValue(property.Key, property.Value.Value);
            }
        }
    }
}
