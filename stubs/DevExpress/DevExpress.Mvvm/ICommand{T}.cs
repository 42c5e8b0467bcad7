// Stand-in for the DevExpress type DevExpress.Mvvm.ICommand<T> (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Mvvm
{
    /// <summary>A command taking a parameter of type <typeparamref name="T"/>.</summary>
    public interface ICommand<T> : IDelegateCommand
    {
        bool CanExecute(T parameter);

        void Execute(T parameter);
    }
}
