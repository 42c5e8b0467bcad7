// Stand-in for the DevExpress type DevExpress.Mvvm.UI.Interactivity.Behavior (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>A piece of behaviour attached to an element through <see cref="Interaction"/>.</summary>
    public abstract class Behavior : Freezable
    {
        private readonly Type associatedType;

        protected Behavior(Type associatedType)
        {
            this.associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject obj)
        {
            if (obj != null && !associatedType.IsInstanceOfType(obj))
                throw new InvalidOperationException("Behavior cannot be attached to " + obj.GetType());
            AssociatedObject = obj;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }
}
