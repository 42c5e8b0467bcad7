/*
 * Base view model for editors whose save runs asynchronously. SaveCommand validates and then calls
 * the derived Save. The command is enabled only while SaveEnabled is set and nothing is loading.
 * Derived code reports completion through OnSave.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    using System.Threading.Tasks;

    using DevExpress.Mvvm;

    public abstract class AsyncSaveViewModel : BaseLoadingViewModel
    {
        private bool saveEnabled;

        public event System.Action<bool> Saved;

        protected AsyncSaveViewModel()
        {
            SaveCommand = new AsyncCommand(SaveInternal, OnSaveCommandEnabled);
            SaveEnabled = true;
        }

        public AsyncCommand SaveCommand { get; }

        /// <summary>
        /// The enable state is the combination of the two flags, so clearing either one disables
        /// the button.
        /// </summary>
        private bool OnSaveCommandEnabled()
        {
            return SaveEnabled && !IsLoading;
        }

        /// <summary>
        /// Loading disables saving and finishing a load re-enables it, and each real change
        /// requeries the command.
        /// </summary>
        protected override void OnIsLoading(bool value)
        {
            SaveEnabled = !value;
        }

        public bool SaveEnabled
        {
            get => saveEnabled;
            set
            {
                if (SetPropertyValue(ref saveEnabled, value))
                    OnSaveEnabled();
            }
        }

        private void OnSaveEnabled()
        {
            ((CommandBase<object>)SaveCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// A false isLoaded keeps the view open but still re-enables saving so the user can retry.
        /// </summary>
        protected void OnSave(bool isLoaded)
        {
            if (isLoaded)
                Close();

            SaveEnabled = true;

            Saved?.Invoke(isLoaded);
        }

        /// <summary>
        /// If validation fails, Save is never reached and the command completes immediately.
        /// </summary>
        protected virtual async Task SaveInternal()
        {
            if (!Validate())
                return;

            await Save();
        }

        protected abstract Task Save();
    }
}
