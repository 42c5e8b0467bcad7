/*
 * Lists an SMS provider's faces, each as a SmsProviderFaceViewModel. The list is either editable
 * after an asynchronous Load or read-only when comparing two provider snapshots. In edit mode,
 * Load fetches the provider from the repository and builds one face view model per face config. It
 * uses the statistics and the provider report list to name the provider being edited and the one
 * that serves each face now. Save first lets every face write its edits into its config, then
 * sends the whole provider to the repository and passes the result to OnSave.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View
{
    internal class SmsProviderViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private readonly List<SmsProviderReport> providers;
        private readonly BLBaseGUID providerId;
        private readonly SmsProviderRepository repository;
        private SmsProvider provider;
        private System.Collections.ObjectModel.ObservableCollection<SmsProviderFaceViewModel> faceViewModels;

        public SmsProviderViewModel()
        {
            FaceViewModels = new System.Collections.ObjectModel.ObservableCollection<SmsProviderFaceViewModel>
            {
                new SmsProviderFaceViewModel(),
                new SmsProviderFaceViewModel(),
                new SmsProviderFaceViewModel()
            };
        }

        /// <summary>
        /// Edit mode: FaceViewModels stays null until Load succeeds.
        /// </summary>
        public SmsProviderViewModel(List<SmsProviderReport> providers, string providerName, BLBaseGUID providerId, SmsProviderRepository repository)
        {
            this.providers = providers;
            this.providerId = providerId;
            this.repository = repository;
            ProviderName = providerName;
        }

        /// <summary>
        /// Comparison mode: each face of newValue is paired with the old provider's config for the
        /// same face, and Load does nothing.
        /// </summary>
        public SmsProviderViewModel(string providerName, SmsProvider newValue, SmsProvider oldValue)
        {
            IsReadOnly = true;
            ProviderName = providerName;
            FaceViewModels = new System.Collections.ObjectModel.ObservableCollection<SmsProviderFaceViewModel>(newValue.FaceConfigs.Select(config => new SmsProviderFaceViewModel(config, oldValue.GetConfig(config.Face))));
        }

        public string ProviderName { get; }

        public System.Collections.ObjectModel.ObservableCollection<SmsProviderFaceViewModel> FaceViewModels
        {
            get => faceViewModels;
            private set => SetPropertyValue(ref faceViewModels, value);
        }

        public async Task Load()
        {
            if (IsReadOnly)
            {
                return;
            }

            var loading = await repository.Get(providerId);
            // A failed load leaves provider and FaceViewModels as they were.
            if (!loading.IsLoaded)
            {
                return;
            }

            provider = loading.Value;
            FaceViewModels = new System.Collections.ObjectModel.ObservableCollection<SmsProviderFaceViewModel>(provider.FaceConfigs.Select(CreateFaceViewModel));
        }

        private SmsProviderFaceViewModel CreateFaceViewModel(SmsProviderFaceConfig config)
        {
            // Single needs exactly one statistics entry for the face and exactly one report for
            // this provider, and throws otherwise. SingleOrDefault gives null when no provider
            // serves the face, which turns off the confirmation prompts.
            var statistics = provider.FaceStatistics.Single(s => s.Face == config.Face);
            var current = providers.Single(p => p.Guid.Equals(provider.Id));
            var currentFace = providers.SingleOrDefault(p => p.Faces.Contains(config.Face));
            return new SmsProviderFaceViewModel(config, statistics, current.Name, currentFace?.Name);
        }

        protected override async Task Save()
        {
            foreach (var faceViewModel in FaceViewModels)
            {
                faceViewModel.Save();
            }

            var saved = await repository.Update(provider);
            OnSave(saved);
        }
    }
}
