// Stand-in for the DevExpress type DevExpress.Mvvm.IDelegateCommand (not served here), written from the callers in this tree: called members only.
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>A command whose CanExecute can be asked again.</summary>
    public interface IDelegateCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }
}
