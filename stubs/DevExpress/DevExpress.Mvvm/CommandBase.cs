// Stand-in for the DevExpress type DevExpress.Mvvm.CommandBase (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>Base of the commands: raises <see cref="CanExecuteChanged"/> on request.</summary>
    public abstract class CommandBase : ICommand, IDelegateCommand
    {
        public event EventHandler CanExecuteChanged;

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The parameter as <typeparamref name="T"/>: null/default when absent, converted when of another type.</summary>
        protected static T ConvertParameter<T>(object parameter)
        {
            if (parameter == null) return default(T);
            if (parameter is T typed) return typed;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum) return (T)Enum.Parse(type, parameter.ToString());
            return (T)Convert.ChangeType(parameter, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
