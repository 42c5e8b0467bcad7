// Stand-in for the DevExpress type DevExpress.Utils.MVVM.MVVMContext (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils.MVVM
{
    /// <summary>Binds a WinForms view to its view model: properties of controls follow view model properties
    /// (and write back when the control raises its "&lt;Property&gt;Changed" event).</summary>
    public class MVVMContext : Component, ISupportInitialize
    {
        private readonly List<Action> refreshers = new List<Action>();
        private object viewModel;

        public MVVMContext()
        {
        }

        public MVVMContext(IContainer container)
        {
            container?.Add(this);
        }

        public ContainerControl ContainerControl { get; set; }

        public Type ViewModelType { get; private set; }

        public void SetViewModel(Type viewModelType, object viewModel)
        {
            if (this.viewModel is INotifyPropertyChanged old) old.PropertyChanged -= OnViewModelPropertyChanged;
            ViewModelType = viewModelType;
            this.viewModel = viewModel;
            if (viewModel is INotifyPropertyChanged current) current.PropertyChanged += OnViewModelPropertyChanged;
            RefreshAll();
        }

        public T GetViewModel<T>()
        {
            return (T)viewModel;
        }

        public MVVMContextFluentAPI<TViewModel> OfType<TViewModel>()
        {
            return new MVVMContextFluentAPI<TViewModel>(this);
        }

        /// <summary>Sets the target's property from the view model's <paramref name="propertyNames"/> values, now and when any changes.</summary>
        public void SetMultiBinding<TTarget, TValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty, string[] propertyNames, Func<object[], TValue> convert)
        {
            var property = GetProperty(targetProperty);
            AddRefresher(() =>
            {
                if (viewModel == null) return;
                var values = Array.ConvertAll(propertyNames, name => viewModel.GetType().GetProperty(name)?.GetValue(viewModel));
                property.SetValue(target, convert(values));
            });
        }

        internal object ViewModel => viewModel;

        internal void AddRefresher(Action refresh)
        {
            refreshers.Add(refresh);
            refresh();
        }

        internal static PropertyInfo GetProperty(LambdaExpression expression)
        {
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return (PropertyInfo)((MemberExpression)body).Member;
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshAll();
        }

        private void RefreshAll()
        {
            foreach (var refresh in refreshers.ToArray()) refresh();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
