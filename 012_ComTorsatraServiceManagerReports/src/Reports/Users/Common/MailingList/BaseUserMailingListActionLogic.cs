using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    /// <summary>
    /// Drives the send-mail dialog of a users' mailing list: the email templates linked to the
    /// filter's list load first, then Save puts the chosen template into the filter and sends it.
    /// </summary>
    internal abstract class BaseUserMailingListActionLogic {
        protected readonly IMailingListFilter filter;
        protected readonly IServer server;
        private readonly BLBaseGUID emailTemplateType;
        private readonly SendMailToUsersBean bean;
        private readonly EmailTemplateRepository emailTemplateRepository;

        protected BaseUserMailingListActionLogic(IMailingListFilter filter, BLBaseGUID userType, IServer server) {
            this.filter = filter;
            this.server = server;
            emailTemplateType = filter.GetLinkedMailingListType();
            emailTemplateRepository = new EmailTemplateRepository(server);

            bean = new SendMailToUsersBean {
                // The dialog caption names the user type, e.g. "Send player mail".
                UserType = AllDictionaries.Instance.GetDictionary(DictionariesEnum.DYID_USER_TYPE, server)[userType],
                MessageTemplatesViewModel = new MessageTemplatesViewModel(new MessageTemplateNavigationService(emailTemplateType, server)),
                Save = Save
            };
        }

        /// <summary>
        /// The form subscribes to the bean in its constructor, so it already listens when the
        /// templates start loading.
        /// </summary>
        public void Call() {
            var form = new SendMailToUsersForm(bean);
            form.Show();

            LoadTemplates();
        }

        /// <summary>
        /// Sends the filter to the server; SendCompleted must be the call's completion handler.
        /// </summary>
        protected abstract void Send();

        protected void SendCompleted(object sender, AsyncCallEventArgs eventArgs) {
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// async void: nothing awaits this method, so every failure has to be caught here.
        /// </summary>
        private async void LoadTemplates() {
            try {
                DictionaryServiceResult<BLEntityItem> result = await emailTemplateRepository.GetMailTemplateItems(emailTemplateType);

                // The await may resume off the UI thread, so the result is applied on the WPF
                // dispatcher.
                System.Windows.Application.Current.Dispatcher.Invoke(() => TemplatesLoadingCompleted(result));
            } catch(System.Exception e) {
                MessageHelper.ProcessError(e);
            }
        }

        private void TemplatesLoadingCompleted(DictionaryServiceResult<BLEntityItem> result) {
            if(result.IsLoaded && result.Objects != null && result.Objects.Count != 0) {
                bean.MessageTemplatesViewModel.Items = ComboUtils.GetGuidItemViewModels(result.Objects);
                bean.MessageTemplatesViewModel.SelectFirst();
            } else {
                bean.MessageTemplatesViewModel.Items = new System.Collections.ObjectModel.ObservableCollection<GuidItemViewModel>();
            }

            // The form shows an error and closes when the loaded list is empty.
            bean.OnLoad?.Invoke(result.IsLoaded);
        }

        private void Save() {
            filter.SetTemplateId(bean.MessageTemplatesViewModel.SelectedKey);
            Send();
        }
    }
}
