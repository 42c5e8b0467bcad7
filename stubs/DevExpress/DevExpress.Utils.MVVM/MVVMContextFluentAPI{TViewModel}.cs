// Stand-in for the DevExpress type DevExpress.Utils.MVVM.MVVMContextFluentAPI<TViewModel> (not served here), written from the callers in this tree: called members only.
using System;
using System.Linq.Expressions;

namespace DevExpress.Utils.MVVM
{
    /// <summary>Typed bindings of an <see cref="MVVMContext"/> to a view model of type <typeparamref name="TViewModel"/>.</summary>
    public class MVVMContextFluentAPI<TViewModel>
    {
        private readonly MVVMContext context;

        public MVVMContextFluentAPI(MVVMContext context)
        {
            this.context = context;
        }

        /// <summary>Keeps the target's property equal to the view model's (converted); when the target raises
        /// "&lt;Property&gt;Changed", its value is written back (converted back when a back conversion is given).</summary>
        public void SetBinding<TTarget, TValue, TSourceValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty,
            Expression<Func<TViewModel, TSourceValue>> sourceProperty, Func<TSourceValue, TValue> convert = null, Func<TValue, TSourceValue> convertBack = null)
        {
            var property = MVVMContext.GetProperty(targetProperty);
            var source = MVVMContext.GetProperty(sourceProperty);
            var updating = false;
            // The target is set only when the context runs its refreshers; DevExpress bindings
            // follow the view model's change notifications instead.
            context.AddRefresher(() =>
            {
                if (!(context.ViewModel is TViewModel viewModel)) return;
                var value = (TSourceValue)source.GetValue(viewModel);
                var converted = convert != null ? convert(value) : (TValue)(object)value;
                if (Equals(property.GetValue(target), converted)) return;
                updating = true;
                try { property.SetValue(target, converted); } finally { updating = false; }
            });
            var changed = typeof(TTarget).GetEvent(property.Name + "Changed");
            if (changed == null || !source.CanWrite || (convert != null && convertBack == null)) return;
            EventHandler handler = (s, e) =>
            {
                if (updating || !(context.ViewModel is TViewModel viewModel)) return;
                var value = (TValue)property.GetValue(target);
                source.SetValue(viewModel, convertBack != null ? convertBack(value) : (object)value);
            };
            if (changed.EventHandlerType == typeof(EventHandler)) changed.AddEventHandler(target, handler);
        }

        public void SetBinding<TTarget, TValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty, Expression<Func<TViewModel, TValue>> sourceProperty)
        {
            SetBinding<TTarget, TValue, TValue>(target, targetProperty, sourceProperty, null, null);
        }

        /// <summary>Keeps a target collection in step with a view model collection: missing items are made by <paramref name="create"/>,
        /// matching ones updated by <paramref name="update"/>, others removed (after <paramref name="clear"/>).</summary>
        public void SetItemsSourceBinding<TTarget, TTargetItem, TSourceItem>(TTarget target, Func<TTarget, System.Collections.Generic.ICollection<TTargetItem>> selectItemsCollection,
            Expression<Func<TViewModel, System.Collections.Generic.IEnumerable<TSourceItem>>> selectSourceCollection, Func<TTargetItem, TSourceItem, bool> match,
            Func<TSourceItem, TTargetItem> create, Action<TTargetItem> clear = null, Action<TTargetItem, TSourceItem> update = null)
        {
            var source = MVVMContext.GetProperty(selectSourceCollection);
            context.AddRefresher(() =>
            {
                if (!(context.ViewModel is TViewModel viewModel)) return;
                var items = selectItemsCollection(target);
                var sourceItems = (source.GetValue(viewModel) as System.Collections.Generic.IEnumerable<TSourceItem>) ?? new TSourceItem[0];
                var kept = new System.Collections.Generic.List<TTargetItem>();
                foreach (var sourceItem in sourceItems)
                {
                    var existing = default(TTargetItem);
                    var found = false;
                    foreach (var item in items)
                    {
                        if (!match(item, sourceItem)) continue;
                        existing = item;
                        found = true;
                        break;
                    }
                    if (found) update?.Invoke(existing, sourceItem);
                    else
                    {
                        existing = create(sourceItem);
                        items.Add(existing);
                    }
                    kept.Add(existing);
                }
                foreach (var item in new System.Collections.Generic.List<TTargetItem>(items))
                {
                    if (kept.Contains(item)) continue;
                    clear?.Invoke(item);
                    items.Remove(item);
                }
            });
        }

        /// <summary>Runs <paramref name="triggerAction"/> with the property's value whenever it changes.</summary>
        public void SetTrigger<TValue>(Expression<Func<TViewModel, TValue>> selectorExpression, Action<TValue> triggerAction)
        {
            var getter = selectorExpression.Compile();
            var first = true;
            var last = default(TValue);
            context.AddRefresher(() =>
            {
                if (!(context.ViewModel is TViewModel viewModel)) return;
                TValue value;
                try { value = getter(viewModel); } catch (NullReferenceException) { value = default(TValue); }
                if (!first && Equals(value, last)) return;
                first = false;
                last = value;
                triggerAction(value);
            });
        }
    }
}
