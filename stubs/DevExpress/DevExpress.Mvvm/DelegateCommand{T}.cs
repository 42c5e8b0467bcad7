// Stand-in for the DevExpress type DevExpress.Mvvm.DelegateCommand<T> (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Runs an action with the parameter when it can execute.</summary>
    public class DelegateCommand<T> : CommandBase<T>
    {
        private readonly Action<T> executeMethod;
        private readonly Func<T, bool> canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod = null)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod;
        }

        public override bool CanExecute(T parameter)
        {
            return canExecuteMethod == null || canExecuteMethod(parameter);
        }

        public override void Execute(T parameter)
        {
            if (!CanExecute(parameter)) return;
            executeMethod(parameter);
        }
    }
}
