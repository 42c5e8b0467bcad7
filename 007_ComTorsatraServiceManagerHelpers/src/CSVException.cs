using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Thrown when there is a problem with CSV format e.g. numbers of fields are different.
    /// </summary>
    public class CSVException : TorsatraException
    {
        /// <summary>
        /// Stays 0 when the message-only constructor is used.
        /// </summary>
        private readonly int line;

        public CSVException(string msg) : base(msg)
        {
        }
        /// <summary>
        /// VerifyContent passes a 1-based line number.
        /// </summary>
        public CSVException(int line, string msg) : base(msg)
        {
            this.line = line;
        }

        public int Line => line;
    }
}
