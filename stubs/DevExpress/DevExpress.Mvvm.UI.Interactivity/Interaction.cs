// Stand-in for the DevExpress type DevExpress.Mvvm.UI.Interactivity.Interaction (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>Holds the attached <c>Behaviors</c> collection of an element.</summary>
    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("BehaviorsInternal", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection { Owner = obj };
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
