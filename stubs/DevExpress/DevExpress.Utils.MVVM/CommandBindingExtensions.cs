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

        /// <summary>As above, but the button's state is set by <paramref name="updateState"/> from the command's CanExecute.</summary>
        public static void BindCommand<TButton>(this TButton button, ICommand command, Func<object> queryParameter, Action<TButton, Func<bool>> updateState)
            where TButton : BaseButton
        {
            Func<object> parameter = queryParameter ?? (() => null);
            button.Click += (s, e) =>
            {
                if (command.CanExecute(parameter())) command.Execute(parameter());
            };
            EventHandler update = (s, e) => updateState(button, () => command.CanExecute(parameter()));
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
