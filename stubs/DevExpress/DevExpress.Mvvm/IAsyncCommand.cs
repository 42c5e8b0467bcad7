// Stand-in for the DevExpress type DevExpress.Mvvm.IAsyncCommand (not served here), written from the callers in this tree: called members only.
using System.Threading;
using System.Threading.Tasks;

namespace DevExpress.Mvvm
{
    /// <summary>A command running a task: whether it runs and how to cancel it.</summary>
    public interface IAsyncCommand : IDelegateCommand
    {
        bool IsExecuting { get; }

        CancellationTokenSource CancellationTokenSource { get; }

        void Cancel();
    }
}
