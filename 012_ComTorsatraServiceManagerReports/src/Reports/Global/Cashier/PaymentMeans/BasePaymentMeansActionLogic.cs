/*
 * Drives a payment-means form. It builds the shared PaymentMeansBean and wires the bean's loading
 * and save callbacks to the methods here. It also turns server property descriptions into list
 * items for the form. Subclasses create the form, supply SaveMethod and react in
 * UpdateAfterLoadProperties. Call shows the form: outside create mode the properties of the preset
 * type load at once, and in create mode they wait for the bean's loading callback. Exceptions on
 * these async paths go to MessageHelper.ProcessError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    abstract class BasePaymentMeansActionLogic
    {
        /// <summary>
        /// Called after a successful save with the new item's payment means type, Guid and number,
        /// through the WPF application dispatcher.
        /// </summary>
        public Action<BLBaseGUID, BLBaseGUID, string> AfterCreate;

        private readonly IServer server;

        protected readonly PaymentMeansRepository repository;
        protected readonly PaymentMeansBean bean;
        protected readonly BLConstants constants;
        protected readonly ServerDictionaries dictionaries;
        /// <summary>
        /// Not assigned here. A subclass constructor must set it before Call, since OpenForm uses
        /// it straight away.
        /// </summary>
        protected PaymentMeansForm form;

        protected BasePaymentMeansActionLogic(PaymentMeansRepository repository, IServer server)
        {
            this.server = server;
            this.repository = repository;
            BLSessionData sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            dictionaries = AllDictionaries.Instance.GetDictionaries(server);


            bean = new PaymentMeansBean
            {
                Server = server,
                OnPaymentMeanPropertiesLoading = PaymentMeanPropertiesLoading,
                OnSave = OnSave
            };
        }

        /// <summary>
        /// async void wrapper, so the bean can hold a plain callback. The try/catch sends any load
        /// failure to ProcessError rather than letting it escape the async void method.
        /// </summary>
        async void PaymentMeanPropertiesLoading()
        {
            try
            {
                await OnPaymentMeanPropertiesLoading();
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        public async void Call()
        {
            try
            {
                await OpenForm();
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        /// <summary>
        /// The form is shown before any await. In create mode nothing loads here; otherwise the
        /// properties for bean.SelectedType are fetched right away.
        /// </summary>
        protected async Task OpenForm()
        {
            form.SetGuiConvertersFactory(new ReportGUIConvertersFactory());
            form.Show();
            if (!bean.IsCreate)
                await OnPaymentMeanPropertiesLoading();
        }

        private async Task OnPaymentMeanPropertiesLoading()
        {
            AsyncCallEventArgs obj = await repository.GetPaymentMeansPropertiesByType(bean.SelectedType);
            OnPaymentMeansPropertiesLoad(obj);
        }

        /// <summary>
        /// A result that did not load is ignored and leaves bean.Properties as it was.
        /// </summary>
        void OnPaymentMeansPropertiesLoad(AsyncCallEventArgs obj)
        {
            if (!obj.IsLoaded)
                return;
            var list = obj.Objects.Cast<BLPaymentMeansPropertyDescription>().ToList();
            bean.Properties = GetListItemProperties(list);
            UpdateAfterLoadProperties();
        }

        protected abstract void UpdateAfterLoadProperties();

        /// <summary>
        /// Maps each description to a ListItemProperty and sets HasMargin on the first Major item
        /// and on the first Minor item. Items [Major, Minor, Major] get margins at positions 0 and
        /// 1 only. Outside create mode it hides every PmNumber item, and on a read-only bean it
        /// removes the SecureId item.
        /// </summary>
        private List<ListItemProperty> GetListItemProperties(IEnumerable<BLPaymentMeansPropertyDescription> descriptions)
        {
            BLPaymentMeansPropertyTypes propertyTypes = constants.PaymentMeansPropertyTypes;
            var sourceItems = descriptions.Select(desc => new ListItemProperty(desc, propertyTypes, server)).ToList();
            BLPaymentMeansPropertyCategories categories = constants.PaymentMeansPropertyCategories;
            ListItemProperty major = sourceItems.FirstOrDefault(prop => prop.Category.Equals(categories.Major));
            if (major != null)
                major.HasMargin = true;
            ListItemProperty minor = sourceItems.FirstOrDefault(prop => prop.Category.Equals(categories.Minor));
            if (minor != null)
                minor.HasMargin = true;
            if (!bean.IsCreate)
            {
                List<ListItemProperty> numbers = sourceItems.Where(property => property.Category.Equals(categories.PmNumber)).ToList();
                numbers.ForEach(number => number.IsHidden = true);

                bool hasSecureId = sourceItems.Any(item => item.Category.Equals(categories.SecureId));
                if (bean.IsReadOnly && hasSecureId)
                {
                    // Single throws if more than one SecureId item exists. The Any check above
                    // covers only the case of none.
                    ListItemProperty secureId = sourceItems.Single(property => property.Category.Equals(categories.SecureId));
                    sourceItems.Remove(secureId);
                }
            }

            return sourceItems;
        }

        /// <summary>
        /// Property values are copied into key and string pairs before the await, so the save sends
        /// the values as they were when it started.
        /// </summary>
        async void OnSave()
        {
            List<BLPaymentMeansProperty> paymentMeansProperties = bean.Properties.Select(property => new BLPaymentMeansProperty(property.Key, property.GetStringValue())).ToList();
            try
            {
                AsyncCallEventArgs obj = await SaveMethod(paymentMeansProperties);
                OnSaveComplete(obj);
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        protected abstract Task<AsyncCallEventArgs> SaveMethod(IEnumerable<BLPaymentMeansProperty> paymentMeansProperties);

        /// <summary>
        /// A result that did not load stops here, so neither callback runs. AfterCreate reads only
        /// the first returned object, which must cast to BLPaymentMeansListItem, and runs through
        /// Dispatcher.Invoke. bean.OnSaveComplete is raised afterwards whether or not AfterCreate
        /// is set.
        /// </summary>
        void OnSaveComplete(AsyncCallEventArgs obj)
        {
            if (!obj.IsLoaded)
                return;
            if (AfterCreate != null)
            {
                var item = obj.Objects.Cast<BLPaymentMeansListItem>().First();
                System.Windows.Application.Current.Dispatcher.Invoke(AfterCreate, item.PaymentMeansType, item.Guid, item.Number);
            }

            bean.OnSaveComplete?.Invoke();
        }
    }
}
