// Stand-in for the DevExpress type DevExpress.Mvvm.CommandBase<T> (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Mvvm
{
    /// <summary>A command taking a parameter of type <typeparamref name="T"/>.</summary>
    public abstract class CommandBase<T> : CommandBase, ICommand<T>
    {
        public abstract bool CanExecute(T parameter);

        public abstract void Execute(T parameter);

        public override bool CanExecute(object parameter)
        {
            return CanExecute(ConvertParameter<T>(parameter));
        }

        public override void Execute(object parameter)
        {
            Execute(ConvertParameter<T>(parameter));
        }
    }
}
