// Stand-in for the DevExpress type DevExpress.Mvvm.AsyncCommand<T> (not served here), written from the callers in this tree: called members only.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.Mvvm
{
    /// <summary>Runs an asynchronous method; while it runs the command cannot execute again.</summary>
    public class AsyncCommand<T> : CommandBase<T>, IAsyncCommand
    {
        private readonly Func<T, Task> executeMethod;
        private readonly Func<T, bool> canExecuteMethod;
        private CancellationTokenSource cancellation;

        public AsyncCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod = null)
        {
            this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            this.canExecuteMethod = canExecuteMethod;
        }

        public bool IsExecuting { get; private set; }

        public CancellationTokenSource CancellationTokenSource => cancellation;

        public override bool CanExecute(T parameter)
        {
            return !IsExecuting && (canExecuteMethod == null || canExecuteMethod(parameter));
        }

        public override void Execute(T parameter)
        {
            ExecuteAsync(parameter);
        }

        /// <summary>Runs the method; the returned task ends when it does.</summary>
        public async Task ExecuteAsync(T parameter)
        {
            if (!CanExecute(parameter)) return;
            cancellation = new CancellationTokenSource();
            IsExecuting = true;
            RaiseCanExecuteChanged();
            try
            {
                await executeMethod(parameter);
            }
            finally
            {
                IsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        public void Cancel()
        {
            cancellation?.Cancel();
        }
    }
}
