using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// Marks an upload filter field with the player or gamer field its uploaded list is matched
    /// against.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class QueryFilterSelectorAttribute : SelectorAttribute
    {
        public QueryFilterSelectorAttribute(QueryFilterTypeKey filterType)
        {
            FilterType = filterType;
        }

        public QueryFilterTypeKey FilterType { get; }
    }
}
