/*
 * Adds a loading flag and a close command to the validating base. Changes to IsLoading are
 * forwarded to OnIsLoading for subclasses, and Close raises Closed for the owner.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    using System;

    using DevExpress.Mvvm;

    public abstract class BaseLoadingViewModel : BaseValidateViewModel, ICloseViewModel
    {
        private bool isLoading;
        public event Action Closed;

        protected BaseLoadingViewModel()
        {
            CloseCommand = new DelegateCommand(Close);
        }

        public DelegateCommand CloseCommand { get; }

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                // The hook runs only when SetPropertyValue reports a real change, so setting the
                // same value again does nothing.
                if (SetPropertyValue(ref isLoading, value))
                    OnIsLoading(value);
            }
        }

        protected virtual void OnIsLoading(bool value) { }

        protected virtual void Close()
        {
            Closed?.Invoke();
        }
    }
}
