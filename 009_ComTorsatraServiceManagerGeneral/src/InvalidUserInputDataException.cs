namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Invalid or unexpected user input data.
    /// </summary>
    public class InvalidUserInputDataException : TorsatraException
    {
        /// <summary>
        /// Only the message is kept; there is no inner-exception constructor.
        /// </summary>
        public InvalidUserInputDataException(string msg) : base(msg)
        {
        }
    }
}
