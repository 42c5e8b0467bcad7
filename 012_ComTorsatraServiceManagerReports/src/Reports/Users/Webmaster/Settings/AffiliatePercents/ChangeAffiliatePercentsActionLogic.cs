using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Логика смены процентных паарметров аффилиатов.
    /// </summary>
    /// <typeparam name="T">Тип, который меняется в результате выполнения метода, обязательно
    /// должен быть наследником класса BLBaseRevenuePercents.</typeparam>
    internal class ChangeAffiliatePercentsActionLogic<T> where T : BLBaseRevenuePercents {
        /// <summary>
        /// Сервер.
        /// </summary>
        private readonly IServer server;

        /// <summary>
        /// ID аффилиата, которому будем менять проценты.
        /// </summary>
        private readonly BLBaseGUID affiliateId;

        /// <summary>
        /// Данные о процентах.
        /// </summary>
        private readonly ChangePercentsBean percentsBean;

        /// <summary>
        /// Заголовок формы.
        /// </summary>
        private readonly string caption;

        /// <summary>
        /// Указывает, что потребуется менять проценты по-умолчанию.
        /// </summary>
        private readonly bool defaultPercents;

        /// <summary>
        /// Информация о абсолютных значениях.
        /// </summary>
        private ICollection<BLAffiliateMoneyParameter> moneyParameters;

        /// <summary>
        /// Информация о процентах.
        /// </summary>
        private ICollection<BLAffiliatePercentParameter> percentParameters;

        /// <summary>
        /// Конструктор для работы с процентами по умолчанию.
        /// </summary>
        /// <param name="server">Сервер.</param>
        /// <param name="caption">Заголовок формы.</param>
        public ChangeAffiliatePercentsActionLogic(IServer server, string caption) {
            // Defaults mode: the affiliate id is an empty GUID and the bean's Save callback is
            // bound here. The affiliate constructor chains to this one and then overrides both
            // readonly fields.
            this.server = server;
            this.caption = caption;
            defaultPercents = true;
            affiliateId = new BLBaseGUID();
            percentsBean = new ChangePercentsBean {
                Save = Save
            };
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="server">Сервер.</param>
        /// <param name="affiliateId">ID аффилиата, которому будем менять проценты.</param>
        /// <param name="caption">Заголовок формы.</param>
        public ChangeAffiliatePercentsActionLogic(IServer server, BLBaseGUID affiliateId, string caption)
            : this(server, caption) {
            // This runs after the chained constructor, so these values replace the defaults set
            // there.
            this.affiliateId = affiliateId;
            defaultPercents = false;
        }

        /// <summary>
        /// Вызов действия.
        /// </summary>
        public void Call() {
            // The form is shown before the data arrives. It fills in when OnLoad fires from the
            // async callback.
            percentsBean.SelectedPercentsType = defaultPercents
                                                    ? ChangePercentsBean.PercentsType.DefaultAffiliate
                                                    : ChangePercentsBean.PercentsType.Affiliate;
            percentsBean.ValueMask = LocalValidityMasks.Currency;
            var form = new PercentsForm(percentsBean) {
                Text = caption
            };
            form.Show();
            var percentsFilter = new BLAffPercentsFilter(new BizLogic.BLGUIDList(affiliateId), defaultPercents);
            // The reply may hold percent and money parameters mixed. Both types are listed so
            // either kind can be returned.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.GET_W_MASTER_PERCENT,
                server,
                new[] { percentsFilter.GetTransport() },
                new[] { typeof(BLAffiliatePercentParameter), typeof(BLAffiliateMoneyParameter) },
                UpdateGUIAgterPercentsLoading);
        }

        /// <summary>
        /// Обновляем графическую составляющую после загрузки данных о процентах для веб-мастера.
        /// </summary>
        /// <param name="sender">Метод-инициатор события.</param>
        /// <param name="eventArgs">Аргументы события.</param>
        private void UpdateGUIAgterPercentsLoading(object sender, AsyncCallEventArgs eventArgs) {
            // On a failed load the collections keep their previous values. They are unset before
            // the first successful load, and Save sends them as they are.
            if (eventArgs.IsLoaded) {
                var list = new List<IAffiliatePercentParameter>();
                percentParameters = new List<BLAffiliatePercentParameter>();
                moneyParameters = new List<BLAffiliateMoneyParameter>();
                foreach (IAffiliatePercentParameter percentsInfo in eventArgs.Objects) {
                    list.Add(percentsInfo);
                    // Each entry goes both into the read-only list shown by the form and into its
                    // typed collection. Any other parameter type throws.
                    if (percentsInfo is BLAffiliatePercentParameter) {
                        percentParameters.Add((BLAffiliatePercentParameter) percentsInfo);
                    } else if (percentsInfo is BLAffiliateMoneyParameter) {
                        moneyParameters.Add((BLAffiliateMoneyParameter) percentsInfo);
                    } else {
                        throw new TorsatraException("Unsupported type: " + percentsInfo.GetType());
                    }
                }
                percentsBean.Percents = list.AsReadOnly();
            }

            // The form is told about failures too: it receives false when the load did not
            // succeed.
            percentsBean.OnLoad?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// Сохранить.
        /// </summary>
        private void Save() {
            // Defaults mode: ByDefault true gives forDefault=true and forExistWM=false, and false
            // gives the reverse. Affiliate mode sends both as false.
            var forExistWM = defaultPercents ? !percentsBean.ByDefault : false;
            var forDefault = defaultPercents ? percentsBean.ByDefault : false;
            var args = new BLSetWMasterPercentArgs(forDefault, forExistWM, affiliateId, moneyParameters, percentParameters);
            var inputTransport = new[] { args.CreateTransport() };
            // The result is read back as T, the row type of the calling list.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_W_MASTER_PERCENT,
                server, inputTransport,
                typeof(T),
                SaveCompleted);
        }

        /// <summary>
        /// Сохранение данных о процентах веб-мастера завершено.
        /// </summary>
        /// <param name="sender">Метод-инициатор события.</param>
        /// <param name="args">Аргументы события.</param>
        private void SaveCompleted(object sender, AsyncCallEventArgs args) {
            // The form is notified of both success and failure through IsLoaded.
            if (percentsBean.OnSave != null) {
                percentsBean.OnSave(args.IsLoaded);
            }
        }
    }
}
