// Stand-in for the DevExpress type DevExpress.Mvvm.UI.Interactivity.Behavior<T> (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>A behaviour attached to an element of type <typeparamref name="T"/>.</summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior() : base(typeof(T))
        {
        }

        protected new T AssociatedObject => (T)base.AssociatedObject;
    }
}
