using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    /// <summary>
    /// Result of a search: the found objects and the total count the server has. A result made
    /// without objects means the search did not load.
    /// </summary>
    public class FindObjects<T>
    {
        public FindObjects()
        {
            Objects = new List<T>();
        }

        public FindObjects(IReadOnlyList<T> objects, int totalCount)
        {
            Objects = objects;
            TotalCount = totalCount;
            IsLoaded = true;
        }

        public bool IsLoaded { get; }

        public IReadOnlyList<T> Objects { get; }

        public int TotalCount { get; }
    }
}
