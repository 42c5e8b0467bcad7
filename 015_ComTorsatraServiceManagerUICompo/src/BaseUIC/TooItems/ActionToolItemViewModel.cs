/*
 * Tool item that runs a callback when clicked: ClickCommand takes a bool, wraps it with the item
 * in ToolClickArgs and invokes the callback given to the constructor. The command can execute only
 * while Enabled is true, read when queried. A null callback is accepted because the event is
 * raised with a null check.
 */
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;
using XtraBars = DevExpress.XtraBars;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    public class ActionToolItemViewModel : ToolItem
    {
        private event Action<ToolClickArgs> OnClick;

        public ActionToolItemViewModel(Action<ToolClickArgs> callback) : this(null, callback) { }

        public ActionToolItemViewModel(string name, Action<ToolClickArgs> callback) : base(name)
        {
            OnClick += callback;

            ClickCommand = new DelegateCommand<bool>(ButtonClick, (enabled) => Enabled);
        }

        public ICommand ClickCommand { get; }

        public object Action { get; set; }

        public string KeyGesture { get; set; }

        private void ButtonClick(bool callFromTree)
        {
            OnClick?.Invoke(new ToolClickArgs(this, callFromTree));
        }

        public override void Clear()
        {
            base.Clear();
            Action = null;
        }
    }
}
