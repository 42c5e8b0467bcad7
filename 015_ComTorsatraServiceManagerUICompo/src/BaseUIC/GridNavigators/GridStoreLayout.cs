/*
 * Serializable holder for a saved grid layout. It pairs an in-memory stream for the view's layout
 * data, created empty by either constructor, with the view option it was saved for.
 */
using System;
using System.IO;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    #region GridStoreLayout

    [Serializable]
    public class GridStoreLayout : IStoreLayout
    {
        /// <summary>
        /// Chains to the parameterless constructor so ViewStream exists before ViewOption is set.
        /// </summary>
        public GridStoreLayout(GridNavigatorViewOption viewOption) : this()
        {
            ViewOption = viewOption;
        }

        public GridStoreLayout()
        {
            ViewStream = new MemoryStream();
        }

        public MemoryStream ViewStream { get; }

        public GridNavigatorViewOption ViewOption { get; }
    }

    #endregion
}
