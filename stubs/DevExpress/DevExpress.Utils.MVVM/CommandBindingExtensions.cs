// Stand-in for the DevExpress type DevExpress.Utils.MVVM.CommandBindingExtensions (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Input;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils.MVVM
{
    /// <summary>Binds buttons to commands: a click executes the command, and the button is enabled while it can execute.</summary>
    public static class CommandBindingExtensions
    {
        public static void BindCommand(this SimpleButton button, ICommand command, Func<object> queryParameter = null)
        {
            Func<object> parameter = queryParameter ?? (() => null);
            button.Click += (s, e) =>
            {
                if (command.CanExecute(parameter())) command.Execute(parameter());
            };
            EventHandler update = (s, e) => button.Enabled = command.CanExecute(parameter());
            command.CanExecuteChanged += update;
            update(command, EventArgs.Empty);
        }

        public static void BindCommand(this EditorButton button, ICommand command, Func<object> queryParameter = null)
        {
            Func<object> parameter = queryParameter ?? (() => null);
            button.Click += (s, e) =>
            {
                if (command.CanExecute(parameter())) command.Execute(parameter());
            };
            EventHandler update = (s, e) => button.Enabled = command.CanExecute(parameter());
            command.CanExecuteChanged += update;
            update(command, EventArgs.Empty);
        }
    }
}
