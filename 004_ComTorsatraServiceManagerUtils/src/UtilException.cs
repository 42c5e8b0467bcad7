/*
 * Exception for this utility library, deriving from TorsatraException and passing through a
 * message and an optional inner exception.
 */
using System;
using Com.Torsatra.ServiceManager.General;


namespace Com.Torsatra.ServiceManager.Utils
{
    public class UtilException : TorsatraException
    {
        public UtilException(string msg)
            : base(msg)
        {
        }

        public UtilException(string msg, Exception e)
            : base(msg, e)
        {
        }
    }
}
