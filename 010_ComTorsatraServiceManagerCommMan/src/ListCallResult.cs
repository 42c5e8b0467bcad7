/*
 * CallResult over a read-only list with a TotalRecords count that stays zero unless the second
 * constructor sets it.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class ListCallResult<T> : CallResult<IReadOnlyList<T>>
    {
        public ListCallResult(IReadOnlyList<T> value)
            : base(value)
        { }   
        
        public ListCallResult(IReadOnlyList<T> value, long totalRecords)
            : base(value)
        {
            TotalRecords = totalRecords;
        }

        public long TotalRecords { get; }

        /// <summary>
        /// EmptyList and Failed both give IsLoaded false and a null list; only Failed carries error
        /// text.
        /// </summary>
        public static ListCallResult<T> EmptyList => new ListCallResult<T>(isLoaded: false, null);

        private ListCallResult(bool isLoaded, IReadOnlyList<T> value)
            : base(isLoaded, value)
        { }

        protected ListCallResult(bool isLoaded, IReadOnlyList<T> value, string error)
            : base(isLoaded, value, error)
        { }

        public static ListCallResult<T> Failed(string error)
            => new ListCallResult<T>(false, null, error);
    }
}
