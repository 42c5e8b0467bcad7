using System;

namespace Com.Torsatra.ServiceManager.General
{
    public class TorsatraException : Exception
    {
        public TorsatraException(string msg) : base(msg) { }
        public TorsatraException(string msg, Exception e) : base(msg, e) { }

        /// <summary>Returns a string that represents all the informations available on the exception.</summary>
        public override string ToString()
        {
            // Keeps the runtime type name, so subclasses show their own name without overriding.
            string s = GetType().ToString();
            if (!string.IsNullOrEmpty(Message))
            {
                s += ": " + Message;
            }
            if (InnerException != null)
            {
                s += " ---> " + InnerException.ToString();
            }
            // StackTrace is null until the exception has been thrown, so a freshly built instance
            // prints no stack trace of its own.
            if (StackTrace != null)
            {
                s += Environment.NewLine + StackTrace;
            }
            return s;
        }
    }
}
