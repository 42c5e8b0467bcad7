/*
 * Drives the payment system settings editor. Call fills the shared bean from cached session data
 * and enabled features, shows the window, then requests the settings asynchronously.
 * LoadingCompleted builds the template selectors, splits face settings into the default and a
 * per-face baseline, and signals the view on the UI thread. Save copies the chosen templates back
 * into the settings and sends them. SavingCompleted reports the outcome and handles a missing
 * email template by removing it from the lists and reselecting the default. The bean is the only
 * state shared with the view model, through both data and callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class EditPaymentSystemSettingsActionLogic
    {
        private readonly IServer server;
        /// <summary>
        /// Shared with the view model. The constructor wires its callbacks to this object's private
        /// methods, so the view triggers saving and the limit and fee dialogs through it.
        /// </summary>
        private readonly PaymentSystemSettingsBean bean;
        private readonly BLBaseGUID paymentSystemId;
        /// <summary>
        /// Set in Call and read again by HandleLogicError, so Call must run before any save result
        /// arrives.
        /// </summary>
        private BLSessionData sessionData;

        private const string EMAIL_TEMPLATE_DOES_NOT_EXISTS =
            "Specified template for '{0}' notification does not exists (probably deleted).\n" +
            "Please select another template.";

        public EditPaymentSystemSettingsActionLogic(BLBaseGUID paymentSystemId, IServer server)
        {
            this.paymentSystemId = paymentSystemId;
            this.server = server;
            bean = new PaymentSystemSettingsBean
            {
                PaymentSystemId = paymentSystemId,
                ViewDepositLimits = ViewDepositLimits,
                ViewFeesFromPlayers = ViewFeesFromPlayers,
                Save = Save
            };
        }

        public void Call()
        {
            sessionData = SessionDataCache.Instance[server];
            bean.PaymentSystems = sessionData.PaymentSystems;
            bean.CurrencyNames = sessionData.CurrencyNames;

            // Only features the server reports as enabled go into AvailableFeatures; later steps
            // check it for EMAIL_NOTIFICATION.
            var children = new[]
            {
                FeatureKeys.AGENTS, FeatureKeys.DEPOSIT_LIMITS, FeatureKeys.DEPOSITS, FeatureKeys.TRANSACTION_FEES_FROM_USERS, FeatureKeys.EMAIL_NOTIFICATION
            };
            bean.AvailableFeatures = new List<FeatureKeys>();
            foreach (var child in children)
            {
                if (FeatureManager.Instance.HasFeature(new Feature(child), server))
                {
                    bean.AvailableFeatures.Add(child);
                }
            }
            var constants = sessionData.Constants;
            bean.EmailTemplateTypes = constants.EmailTemplateTypes;
            bean.TransactionOperations = constants.TransactionOperations;
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);
            bean.CashoutLimitsService = new CashoutLimitsService(server);

            // The window opens before the settings arrive; the view learns of the result through
            // OnLoadCompleted.
            new PaymentSystemSettingsWindow(new PaymentSystemSettingsViewModel(bean)).Show();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PAYMENT_SYSTEM_SETTINGS_FOR_EDIT, server, new object[] { paymentSystemId }, 
                typeof(BLPaymentSystemSettings), LoadingCompleted); 
        }

        private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // Only the first returned object is used.
                var settings = eventArgs.Objects.Cast<BLPaymentSystemSettings>().First(); 
                bean.Settings = settings;

                var templateInfos = settings.PaymentSystemTemplatesInfos;
                // Template selectors are built only when templates exist and email notification is
                // enabled; otherwise MessageTemplatesViewModels is left unassigned.
                if (templateInfos.Any() && bean.AvailableFeatures.Contains(FeatureKeys.EMAIL_NOTIFICATION))
                {
                    bean.MessageTemplatesViewModels = new Dictionary<BLBaseGUID, MessageTemplatesViewModel>(templateInfos.Count);
                    foreach (var templateInfo in templateInfos)
                    {
                        var messageTemplateNavigationService = new MessageTemplateNavigationService(templateInfo.Key, server);

                        var templateInfoValue = templateInfo.Value;
                        var messageTemplatesViewModel = new MessageTemplatesViewModel(messageTemplateNavigationService)
                        {
                            Items = ComboUtils.GetGuidItemViewModels(templateInfoValue.AllTemplates)
                        };

                        // A TemplateId absent from the list leaves the selector without a
                        // selection rather than pointing at a missing entry.
                        if (templateInfoValue.AllTemplates.ContainsKey(templateInfoValue.TemplateId))
                        {
                            messageTemplatesViewModel.SelectedKey = templateInfoValue.TemplateId;
                        }
                        bean.MessageTemplatesViewModels.Add(templateInfo.Key, messageTemplatesViewModel);
                    }
                }

                // The face marked default becomes both the editable DefaultFaceSettings and the
                // baseline BaseDefaultFaceSettings. Every other face is keyed by its Face, and a
                // repeated face keeps the last entry.
                bean.BaseFaceSettingsDictionary = new Dictionary<string, BLPaymentSystemFaceSettings>();
                foreach (var faceSettings in settings.FaceSettingsList)
                {
                    var baseFaceSettings = new BLPaymentSystemFaceSettings(faceSettings);
                    if (baseFaceSettings.IsDefault)
                    {
                        bean.DefaultFaceSettings = faceSettings;
                        bean.BaseDefaultFaceSettings = baseFaceSettings;
                    }
                    else
                    {
                        bean.BaseFaceSettingsDictionary[baseFaceSettings.Face] = baseFaceSettings;
                    }                    
                }
            }
            // Runs on the UI thread whether or not loading succeeded, passing the success flag.
            // Nothing is invoked when there is no dispatcher.
            Application.Current.Dispatcher?.Invoke(bean.OnLoadCompleted, eventArgs.IsLoaded);
        }

        private void Save()
        {
            var settings = bean.Settings;

            // Each template type needs a matching entry in MessageTemplatesViewModels, since the
            // indexer looks up every key of PaymentSystemTemplatesInfos.
            if (settings.DepositsAreSupported && bean.AvailableFeatures.Contains(FeatureKeys.EMAIL_NOTIFICATION))
            {
                foreach (var templatesInfo in settings.PaymentSystemTemplatesInfos)
                {
                    templatesInfo.Value.TemplateId = bean.MessageTemplatesViewModels[templatesInfo.Key].SelectedKey;
                }
            }

            // The reply is typed as a settings row, but SavingCompleted uses only its success flag
            // and logic errors.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PAYMENT_SYSTEM_SETTINGS, server, 
                new object[] { settings.CreateTransport() }, typeof(BLPaymentSystemSettingsRow), SavingCompleted);
        }

        private void HandleLogicError(IReadOnlyList<BLLogicError> logicErrors)
        {
            // Only the first logic error is handled. Any code other than a missing email template
            // is translated to its message and shown directly.
            var logicError = logicErrors.First();
            if (logicError.Code != "EMAIL_TEMPLATE_DOES_NOT_EXIST")
            {
                MessageHelper.ShowErrorMessage(ServerLogicErrors.GetMessage(logicError.Code));
                return;
            }

            var parameter = logicError.Parameters.First();
            // The first error parameter is expected to hold the TGuid of the missing template.
            var templateId = TLConverterBase.GetBaseGUID((TGuid)parameter.Value);
            BLBaseGUID templateTypeId = null; 
            // Stops at the first template type listing the id: the item is removed and the
            // selection reset to that type's default template.
            foreach (var templateType in bean.MessageTemplatesViewModels)
            {
                var itemToRemove = templateType.Value.Items.FirstOrDefault(item => item.Key.Equals(templateId));
                if (itemToRemove != null)
                {
                    templateType.Value.Items.Remove(itemToRemove);
                    templateType.Value.SelectedKey = bean.Settings.PaymentSystemTemplatesInfos[templateType.Key].DefaultEmailTemplateId;

                    templateTypeId = templateType.Key;
                    break;
                }
            }

            if (templateTypeId == null)
            {
                // If no selector lists the id, the error cannot be matched to a template type.
                throw new TorsatraException($"can't find template type for template id: {templateId}");
            }
            IDictionary<BLBaseGUID, BLEmailTemplateType> emailTemplateTypes = sessionData.EmailTemplateTypes;
            // The message names the template type by formatting the BLEmailTemplateType found for
            // that key into the {0} slot.
            MessageHelper.ShowErrorMessage(string.Format(EMAIL_TEMPLATE_DOES_NOT_EXISTS, emailTemplateTypes[templateTypeId]));
        }

        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The save callback gets the success flag first; template errors are handled in a
            // second dispatcher call afterwards.
            Application.Current.Dispatcher?.Invoke(bean.OnSaveCompleted, eventArgs.IsLoaded);
            if (eventArgs.LogicErrors.Any())
            {
                Application.Current.Dispatcher?.Invoke(new Action(() => HandleLogicError(eventArgs.LogicErrors)));
            }
        }

        /// <summary>
        /// Opens deposit limits for this payment system with no currency or user filter.
        /// </summary>
        private void ViewDepositLimits() => new DepositLimitsActionLogic(bean.Settings.PaymentSystemId, (CurrencyCode)null, (BLUser)null, server).Call();

        /// <summary>
        /// Opens the fee editor for this payment system and the given operation type.
        /// </summary>
        private void ViewFeesFromPlayers(BLBaseGUID operationType) => 
            new EditFeesActionLogic(bean.Settings.PaymentSystemId, operationType, server).Call();
    }
}
