namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Use this exception to reflect error on the client-side and consequently not the server-side.
    /// </summary>
    public class LogicException : TorsatraException
    {
        /// <summary>
        /// Carries only a message, with no inner exception.
        /// </summary>
        public LogicException(string msg) : base(msg)
        {
        }
    }
}
