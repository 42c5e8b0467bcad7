/*
 * Dialog view model whose save command validates the input and sets DialogResult to record the
 * outcome.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    using System.Windows.Input;

    using DevExpress.Mvvm;

    public class DialogViewModel : BaseValidateViewModel
    {
        private bool? dialogResult;

        public DialogViewModel()
        {
            SaveCommand = new DelegateCommand(Save);
        }

        public ICommand SaveCommand { get; }

        public bool? DialogResult
        {
            get => dialogResult;
            set => SetPropertyValue(ref dialogResult, value);
        }

        /// <summary>
        /// A failed validation sets null rather than false, so nothing is reported as a confirmed
        /// cancel.
        /// </summary>
        protected virtual void Save()
        {
            if (Validate())
                DialogResult = true;
            else
                DialogResult = null;
        }
    }
}
