/*
 * Drives the email template editor. A constructor fixes Create, Edit or View mode. Call then loads
 * session data, fills the shared EmailTemplateBean with languages, faces and template types, and
 * shows the form. In Create mode a new editable template is built locally, while Edit and View
 * fetch the template asynchronously and put it into the bean once loading completes. The bean
 * carries Validate and Save delegates back into this class, so the form's actions become server
 * calls that report progress through the bean's callbacks. Call must run before Validate or Save,
 * because it sets the repository and session fields they use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    internal class EmailTemplateActionLogic
    {
        private readonly IServer server;
        /// <summary>
        /// Null in Create mode.
        /// </summary>
        private readonly BLBaseGUID emailTemplateId;
        /// <summary>
        /// Null in Edit and View modes. In Create mode it is optional and, when set, fixes the
        /// template's type.
        /// </summary>
        private readonly BLBaseGUID emailTemplateType;
        private readonly EmailTemplateBean bean;

        /// <summary>
        /// Assigned only in Call, so Validate or Save before Call would dereference null.
        /// </summary>
        private EmailTemplateRepository mailTemplateRepository;

        /// <summary>
        /// Invoked on the WPF dispatcher after a save that used SaveTemplateCompleted, with the
        /// load flag and the first changed template, or null.
        /// </summary>
        public Action<bool, BLTemplate> AfterSaving;

        private BLSessionData sessionData;
        private FeatureManager featureManager;

        /// <summary>
        /// Create mode with no preset type, so the form lets the user pick one.
        /// </summary>
        public EmailTemplateActionLogic(IServer server)
            : this(null, server)
        {
        }

        /// <summary>
        /// Create mode. A non-null type is preset and locked in the form.
        /// </summary>
        public EmailTemplateActionLogic(BLBaseGUID emailTemplateType, IServer server)
            : this(null, emailTemplateType, server)
        {
            bean.OperationType = OperationType.Create;
        }

        /// <summary>
        /// Edit or View of an existing template. The null check runs only after the private
        /// constructor has already built the bean.
        /// </summary>
        public EmailTemplateActionLogic(BLBaseGUID emailTemplateId, bool isReadonly, IServer server)
            : this(emailTemplateId, null, server)
        {
            if (emailTemplateId == null)
            {
                throw new ArgumentNullException("emailTemplateId");
            }

            bean.OperationType = isReadonly ? OperationType.View : OperationType.Edit;
        }

        /// <summary>
        /// Wires the bean's Validate and Save delegates to this instance, so the form can trigger
        /// server calls without knowing the repository.
        /// </summary>
        private EmailTemplateActionLogic(
            BLBaseGUID emailTemplateId,
            BLBaseGUID emailTemplateType,
            IServer server)
        {
            this.server = server;

            this.emailTemplateId = emailTemplateId;
            this.emailTemplateType = emailTemplateType;
            bean = new EmailTemplateBean
            {
                Validate = Validate,
                Save = Save
            };
        }

        public void Call()
        {
            sessionData = SessionDataCache.Instance[server];
            featureManager = FeatureManager.Instance;
            mailTemplateRepository = new EmailTemplateRepository(server);
            // ToDictionary throws if two session languages share a code.
            bean.Languages = sessionData.Languages.ToDictionary(language => language.Code);
            bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;

            InitFaces();

            var form = new EditMailTemplateForm(bean);
            var typesConfig = sessionData.EmailTemplateTypes;
            // Any other OperationType value skips both branches, and the form opens without types
            // or a template.
            switch (bean.OperationType)
            {
                case OperationType.Create:
                     // Only creatable types are offered when creating.
                     var creationTypes =
                        typesConfig
                            .Values
                            .Where(templateType => templateType.Creatable)
                            .ToList();
                    bean.TemplateTypes =
                        creationTypes.ToDictionary(templateType => templateType.Guid,
                            templateType => templateType.Name);
                    bean.EmailTemplateTypesConfig =
                        creationTypes.ToDictionary(templateType => templateType.Guid,
                            templateType => templateType);
                    var emailTemplateEditable = new BLEmailTemplateEditable(server);
                    if (emailTemplateType != null)
                    {
                        emailTemplateEditable.Type = emailTemplateType;
                        bean.TypeChangeable = false;
                    }
                    else
                    {
                        bean.TypeChangeable = true;
                    }
                    bean.EmailTemplateEditable = emailTemplateEditable;
                    break;
                case OperationType.Edit:
                case OperationType.View:
                    // Unlike Create, every configured type is listed, including non-creatable
                    // ones, so a loaded template of any type has a name.
                    bean.TemplateTypes =
                        typesConfig
                            .Values
                            .ToDictionary(
                                templateType => templateType.Guid,
                                templateType => templateType.Name);

                    var emailTemplateLoginInfoCall =
                        mailTemplateRepository.GetMailTemplateForEdit(emailTemplateId);
                    emailTemplateLoginInfoCall.OnComplete = TemplateLoadingCompleted;

                    // EmailTemplateEditable is set only in TemplateLoadingCompleted, which may run
                    // after form.Show below, so the form must cope with it arriving late.
                    new MethodsSerialCall(server, bean.OnLoad, emailTemplateLoginInfoCall).Call();
                    break;
            }

            form.Show();
        }

        /// <summary>
        /// Builds FacesByDomains. Each domain group keeps only faces that have the email
        /// notification feature and are allowed for the admin, and domains left empty are dropped.
        /// Example: group A holds f1, f2 and f3, and a faces admin owns f1 and f3. If f3 lacks the
        /// feature, A maps to [f1].
        /// </summary>
        private void InitFaces()
        {
            ICollection<string> faces;

            var sessionFacesDict = sessionData.FacesDictionary;
            // The cast throws if the server is an IServer that is not a ServerConnect.
            var adminLogin = ((ServerConnect) server).Admin;

            if (adminLogin.IsFacesAdmin)
            {
                bean.IsFaceAdmin = true;
                faces = new List<string>(adminLogin.Faces);
            }
            else
            {
                bean.IsFaceAdmin = false;
                // An admin who is not a faces admin may use every face in the session.
                faces = sessionFacesDict.Keys;
            }

            var emailNotificationFeature = new Feature(FeatureKeys.EMAIL_NOTIFICATION);
            var result = new Dictionary<string, IReadOnlyList<string>>();
            foreach (var pair in sessionData.FaceConfig.GroupedFacesCollection)
            {
                var filteredFaces = pair.Value
                    .Where(face => featureManager.HasFeature(emailNotificationFeature, server, face) && faces.Contains(face))
                    .ToList();
                if (filteredFaces.Any())
                {
                    result.Add(pair.Key, filteredFaces);
                }
            }

            bean.FacesByDomains = result;
        }

        /// <summary>
        /// Re-read at save time rather than cached from InitFaces.
        /// </summary>
        private BLAdminLogin CurrentAdmin
        {
            get { return ((ServerConnect) server).Admin; }
        }

        private void TemplateLoadingCompleted(AsyncCallEventArgs eventArgs)
        {
            // If loading fails, EmailTemplateEditable stays null in Edit and View modes.
            if (eventArgs.IsLoaded)
            {
                bean.EmailTemplateEditable =
                    (BLEmailTemplateEditable) eventArgs.Objects.GetFirstElement();
            }
        }

        private void Validate()
        {
            var methodCall = mailTemplateRepository.ValidateMailTemplateTexts(bean.EmailTemplateEditable);
            methodCall.OnComplete = ValidatedCompleted;

            new MethodsSerialCall(server, bean.OnValidate, methodCall).Call();
        }

        /// <summary>
        /// Only the first error's code is checked, and only that code leads to messages being
        /// shown. Callers check Any first, because GetFirstElement is taken unconditionally.
        /// </summary>
        private static void HandleLogicErrors(IReadOnlyList<BLLogicError> errors)
        {
            var errorCode = errors.GetFirstElement().Code;
            if (errorCode == "EMAIL_TEMPLATE_DOES_NOT_EXIST")
            {
                GUIUtils.ShowLogicErrorMessages(errors);
            }
        }

        private void ValidatedCompleted(AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                // A non-empty result becomes per-language errors. Add throws if two results share
                // a language code, and null means the texts passed.
                if (eventArgs.Objects != null && eventArgs.Objects.Count > 0)
                {
                    bean.EmailTemplateValidationErrors = new Dictionary<LanguageCode, BLEmailTemplateValidationErrors>();
                    foreach (BLEmailTemplateValidationErrors errors in eventArgs.Objects)
                    {
                        bean.EmailTemplateValidationErrors.Add(errors.LanguageCode, errors);
                    }
                }
                else
                {
                    bean.EmailTemplateValidationErrors = null;
                }
            }

            // Logic errors are checked whether or not the call loaded.
            if (eventArgs.LogicErrors.Any())
            {
                HandleLogicErrors(eventArgs.LogicErrors);
            }
        }

        /// <summary>
        /// A faces admin saves only the face assignment of this one template, and others save the
        /// whole template. Only the second path attaches SaveTemplateCompleted, so AfterSaving
        /// never fires for faces admins.
        /// </summary>
        private void Save()
        {
            var mailTemplate = bean.EmailTemplateEditable;

            MethodCallInfo methods;

            if (!CurrentAdmin.IsFacesAdmin)
            {
                methods = mailTemplateRepository.SetMailTemplate(mailTemplate);
                methods.OnComplete = SaveTemplateCompleted;
            }
            else
            {
                var args =
                    new BLSetMailTemplateFacesArgs(
                        new[] { mailTemplate.Guid }, mailTemplate.EnabledOnFaces);
                methods = mailTemplateRepository.SetMailTemplateFaces(args);
            }

            new MethodsSerialCall(server, bean.OnSave, methods).Call();
        }

        private void SaveTemplateCompleted(AsyncCallEventArgs eventArgs)
        {
            // Errors are reported before the outcome is computed, and AfterSaving still runs
            // afterwards with that outcome.
            if (eventArgs.LogicErrors.Any())
            {
                HandleLogicErrors(eventArgs.LogicErrors);
            }

            var complete = eventArgs.IsLoaded;
            BLTemplate loadedTemplate = null;
            if (complete)
            {
                loadedTemplate =
                    eventArgs.ChangedObjects.Cast<BLTemplate>().FirstOrDefault();
            }

            if (AfterSaving != null)
            {
                // Dispatcher.Invoke runs the handler synchronously on the UI thread, since this
                // completion may arrive on another thread.
                Application.Current.Dispatcher.Invoke(AfterSaving, complete, loadedTemplate);
            }
        }
    }
}
