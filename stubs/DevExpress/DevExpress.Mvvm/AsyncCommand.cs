// Stand-in for the DevExpress type DevExpress.Mvvm.AsyncCommand (not served here), written from the callers in this tree: called members only.
using System;
using System.Threading.Tasks;

namespace DevExpress.Mvvm
{
    /// <summary>Runs an asynchronous method taking no parameter.</summary>
    public class AsyncCommand : AsyncCommand<object>
    {
        public AsyncCommand(Func<Task> executeMethod, Func<bool> canExecuteMethod = null)
            : base(_ => executeMethod(), canExecuteMethod == null ? (Func<object, bool>)null : _ => canExecuteMethod())
        {
            if (executeMethod == null) throw new ArgumentNullException(nameof(executeMethod));
        }
    }
}
