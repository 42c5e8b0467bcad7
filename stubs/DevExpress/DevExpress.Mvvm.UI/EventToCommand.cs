// Stand-in for the DevExpress type DevExpress.Mvvm.UI.EventToCommand (not served here), written from the callers in this tree: called members only.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Mvvm.UI
{
    /// <summary>Runs <see cref="Command"/> when the named event of the element is raised.</summary>
    public class EventToCommand : Behavior<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(EventToCommand));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(EventToCommand));

        private Delegate handler;

        /// <summary>
        /// With no EventName set, this stub finds no event and attaches nothing, unlike DevExpress,
        /// where EventName defaults to Loaded.
        /// </summary>
        public string EventName { get; set; }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IEventArgsConverter EventArgsConverter { get; set; }

        public bool PassEventArgsToCommand { get; set; }

        protected override void OnAttached()
        {
            base.OnAttached();
            var info = AssociatedObject.GetType().GetEvent(EventName ?? string.Empty);
            if (info == null) return;
            var invoke = typeof(EventToCommand).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            handler = Delegate.CreateDelegate(info.EventHandlerType, this, invoke);
            info.AddEventHandler(AssociatedObject, handler);
        }

        protected override void OnDetaching()
        {
            if (handler != null)
                AssociatedObject.GetType().GetEvent(EventName).RemoveEventHandler(AssociatedObject, handler);
            handler = null;
            base.OnDetaching();
        }

        private void OnEvent(object sender, EventArgs args)
        {
            var parameter = CommandParameter;
            if (parameter == null && EventArgsConverter != null) parameter = EventArgsConverter.Convert(sender, args);
            else if (parameter == null && PassEventArgsToCommand) parameter = args;
            if (Command != null && Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }
}
