using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Special action designed to be executed under the any selection, for example the action to create a new object
    /// </summary>
    public abstract class SpecialAction : ActionBase
    {

        /// <summary>
        /// An empty caption, unlike null, keeps this action's own menu item.
        /// </summary>
        public override string GetCaption()
        {
            return "";
        }
    }
}
