using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// Pages a list of records. Pages are numbered from 1; FirstRecord is the zero-based offset of
    /// the current page's first record.
    /// </summary>
    public class Pager
    {
        public Pager(int recordsCountPerPage)
        {
            RecordsCountPerPage = recordsCountPerPage;
            CurrentPage = 1;
        }

        public int RecordsCountPerPage { get; }

        public int CurrentPage { get; set; }

        public int TotalRecords { get; set; }

        public int FirstRecord => (CurrentPage - 1) * RecordsCountPerPage;

        public bool NextPageEnabled => CurrentPage < GetPagesCount(TotalRecords, RecordsCountPerPage);

        public bool PrevPageEnabled => CurrentPage > 1;

        /// <summary>
        /// A last, partly filled page counts as a page: 201 items by 100 give 3 pages.
        /// </summary>
        public static int GetPagesCount(int itemsCount, int pageItemsCount)
        {
            return (itemsCount + pageItemsCount - 1) / pageItemsCount;
        }

        public static List<T> Page<T>(IReadOnlyList<T> items, int pageNumber, int pageItemsCount)
        {
            return items.Skip((pageNumber - 1) * pageItemsCount).Take(pageItemsCount).ToList();
        }
    }
}
