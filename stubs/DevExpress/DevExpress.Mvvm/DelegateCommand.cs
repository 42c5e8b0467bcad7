// Stand-in for the DevExpress type DevExpress.Mvvm.DelegateCommand (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Runs an action, taking no parameter, when it can execute.</summary>
    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod = null)
            : base(_ => executeMethod(), canExecuteMethod == null ? (Func<object, bool>)null : _ => canExecuteMethod())
        {
            if (executeMethod == null) throw new ArgumentNullException(nameof(executeMethod));
        }
    }
}
