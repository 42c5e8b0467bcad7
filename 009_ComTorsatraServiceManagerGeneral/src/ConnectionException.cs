namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Use this exception to reflect the connection status (opening, closing, callback setup, etc)
    /// and the sending status (routes, module, etc)
    /// or the reception issue from UBM command sending to server
    /// </summary>
    public class ConnectionException : TorsatraException
    {
        public ConnectionException(string msg) : base(msg)
        {
        }

        /// <summary>
        /// Keeps the underlying network error as InnerException.
        /// </summary>
        public ConnectionException(string msg, System.Exception e) : base(msg, e)
        {
        }
    }
}
