/*
 * Save flow for loading view models. SaveCommand is enabled only while not loading. Running it
 * validates first and stops on failure; otherwise it calls the subclass's Save, raises Saved, then
 * closes.
 */
using System;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public abstract class SaveViewModel : BaseLoadingViewModel
    {
        public event Action Saved;

        protected abstract void Save();

        protected SaveViewModel()
        {
            SaveCommand = new DelegateCommand(SaveInternal, OnSaveCommandEnabled);
        }

        public DelegateCommand SaveCommand { get; }

        private bool OnSaveCommandEnabled()
        {
            return IsLoading == false;
        }

        private void SaveInternal()
        {
            var isValid = Validate();
            if (isValid == false) return;

            Save();

            Saved?.Invoke();
            Close();
        }
    }
}
