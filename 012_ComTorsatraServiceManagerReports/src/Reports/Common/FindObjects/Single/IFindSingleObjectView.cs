/*
 * Defines a search view for choosing one item, where Selected can be read and set and Select
 * receives the chosen item.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
    interface IFindSingleObjectView<T> : IFindObjectView
    {
        T Selected { get; set; }
        System.Action<T> Select { set; }
    }
}
