namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Use this exception to reflect error on the server-side returned by its function if this
    /// error is not caused by technical issue from server or network.
    /// This exception is designed to be customized with serverErrorCode and usually used for
    /// custom code or test script.
    /// </summary>
    public class ServerLogicException : TorsatraException
    {
        /// <summary>
        /// Null when the one-argument constructor is used.
        /// </summary>
        private readonly string serverErrorCode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="msg"> message of exception</param>
        public ServerLogicException(string msg) : base(msg)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="msg"> message of exception</param>
        /// <param name="errorCode"> server error code described by the function</param>
        public ServerLogicException(string msg, string errorCode) : base(msg)
        {
            // Stored as given, with no check; null or empty is kept.
            serverErrorCode = errorCode;
        }

        /// <summary>
        /// Server Error Code
        /// </summary>
        public string ServerErrorCode
        {
            get
            {
                return serverErrorCode;
            }
        }
    }
}
