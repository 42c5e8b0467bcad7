/*
 * Edits cashout page settings, with one CashoutPageFaceSettingsViewModel for each face. Load
 * fetches the settings from the repository, builds one view model per face and selects the face
 * given to the constructor. Save gathers every face's settings and writes them back through the
 * same repository. While the window is open, the view model is registered with
 * ReloadNotifyManager, and pushed payment system rows are forwarded to every face. Load registers
 * the view model and Close unregisters it, so both must run as a pair.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.View
{
    /// <summary>
    /// Implements IViewer so that ReloadNotifyManager can push changed payment system rows into the
    /// open window.
    /// </summary>
    internal class CashoutPageSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel, IViewer
    {
        private ObservableCollection<CashoutPageFaceSettingsViewModel> faceViewModelList;
        private CashoutPageFaceSettingsViewModel selectedFaceViewModel;
        private readonly SessionContext context;
        private readonly CashoutPageSettingsRepository repository;
        private readonly PaymentSystemSettingsService service;
        private readonly string selectedFace;

        public CashoutPageSettingsViewModel(SessionContext context, CashoutPageSettingsRepository repository, PaymentSystemSettingsService service, string selectedFace)
        {
            this.context = context;
            this.repository = repository;
            this.service = service;
            this.selectedFace = selectedFace;

            // Until Load replaces the collection, it holds one default face view model.
            FaceViewModelList = new ObservableCollection<CashoutPageFaceSettingsViewModel>
            {
                new CashoutPageFaceSettingsViewModel()
            };
            // Opens a fixed documentation page and passes it the session's WebDocPageUrl.
            OpenDocCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_TBD_LINK_154514_1.Open(context.WebDocPageUrl));
        }

        public ObservableCollection<CashoutPageFaceSettingsViewModel> FaceViewModelList
        {
            get => faceViewModelList;
            private set => SetPropertyValue(ref faceViewModelList, value);
        }

        public CashoutPageFaceSettingsViewModel SelectedFaceViewModel
        {
            get => selectedFaceViewModel;
            set => SetPropertyValue(ref selectedFaceViewModel, value);
        }

        public DelegateCommand OpenDocCommand { get; }

        /// <summary>
        /// Select is lazy, so each face's GetCashoutPageSettings runs only when SetSettings
        /// enumerates the sequence. The awaited call result is then passed to OnSave.
        /// </summary>
        protected override async Task Save()
        {
            var cashoutPageSettings = FaceViewModelList.Select(
                vm => vm.GetCashoutPageSettings());

            OnSave(await repository.SetSettings(cashoutPageSettings));
        }

        /// <summary>
        /// Registration happens before the await, so reloads that arrive during the fetch reach
        /// Refresh, which ignores them while IsLoading is true.
        /// </summary>
        public async Task Load()
        {
            ReloadNotifyManager.Instance.Register(this);

            IsLoading = true;

            var callResult = await repository.GetSettings();
            // On a failed fetch, Close unregisters the view model and the window goes away without
            // building any faces.
            if (!callResult.IsLoaded)
            {
                Close();
                return;
            }

            var vms = callResult.Value.Select(settings => new CashoutPageFaceSettingsViewModel(settings, service, context));
            FaceViewModelList = new ObservableCollection<CashoutPageFaceSettingsViewModel>(vms);
            // The face whose Face equals selectedFace is selected first, otherwise the first face.
            // For example, with faces A and B and selectedFace "B", B is selected, and with
            // selectedFace "C", A is selected. First throws if the repository returned no faces.
            SelectedFaceViewModel =
                FaceViewModelList.FirstOrDefault(vm => vm.Face == selectedFace)
                ?? FaceViewModelList.First();

            IsLoading = false;
        }

        /// <summary>
        /// Tells the notifier which business object type this viewer wants refreshes for.
        /// </summary>
        public Type TypeObject => typeof(BLPaymentSystemSettingsRow);

        /// <summary>
        /// Keeps only BLPaymentSystemSettingsRow objects and runs the update synchronously on the
        /// UI dispatcher. If there is no dispatcher, the null-conditional call does nothing.
        /// </summary>
        public void Refresh(IReadOnlyList<BLBase> objects, IReadOnlyList<object> ids)
        {
            var reports = objects.OfType<BLPaymentSystemSettingsRow>()
                .ToList();

            System.Windows.Application.Current.Dispatcher?.Invoke(() => Refresh(reports));
        }

        /// <summary>
        /// Every face receives the same full list of rows and decides for itself what to update.
        /// </summary>
        private void Refresh(IReadOnlyCollection<BLPaymentSystemSettingsRow> reports)
        {
            // While loading, the list holds only the placeholder, which has no payment methods.
            if (IsLoading)
            {
                return;
            }

            foreach (var faceViewModel in FaceViewModelList)
            {
                faceViewModel.UpdatePaymentMethod(reports);
            }
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Unregisters before the base close so that no more refreshes are delivered to a closed
        /// view model.
        /// </summary>
        protected override void Close()
        {
            ReloadNotifyManager.Instance.Unregister(this);

            base.Close();
        }
    }
}
