using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Common.UploadFilter
{
    /// <summary>
    /// Outcome of reading a filter list: the items, the 1-based number of the first item that
    /// fails validation (0 when all pass), a cancellation or the exception of a failed read.
    /// </summary>
    public class ReadLinesServiceResult
    {
        public ReadLinesServiceResult(IReadOnlyList<string> items)
        {
            Items = items;
        }

        public ReadLinesServiceResult(int firstInvalidItemNumber)
        {
            FirstInvalidItemNumber = firstInvalidItemNumber;
            Items = new List<string>();
        }

        public ReadLinesServiceResult(Exception exception)
        {
            Exception = exception;
            Items = new List<string>();
        }

        private ReadLinesServiceResult()
        {
            Canceled = true;
            Items = new List<string>();
        }

        public static ReadLinesServiceResult CanceledResult => new ReadLinesServiceResult();

        public IReadOnlyList<string> Items { get; }

        public int FirstInvalidItemNumber { get; }

        public bool Canceled { get; }

        public Exception Exception { get; }
    }
}
