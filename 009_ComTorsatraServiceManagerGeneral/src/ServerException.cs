/*
 * Wraps a failed server call together with its method name, server name, optional message,
 * parameters and the server's error text. Each constructor builds a readable report once through
 * buildAdditionalInfo. ToString later appends that report to the base exception text. Parameters
 * are rendered recursively by GetDump through reflection, and login passwords are masked on a copy
 * of the array.
 */
using System;
using System.Reflection;
using System.Text;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Server errors derive from Exception directly, not TorsatraException, so handlers catching
    /// TorsatraException do not see them.
    /// </summary>
    public class ServerException : Exception
    {
        private string methodName = "";
        /// <summary>Name or URL of the server</summary>
        private string serverName = "";
        /// <summary>
        /// These start empty so buildAdditionalInfo can test Length directly; the four-string
        /// constructor leaves serverMessage empty.
        /// </summary>
        private string serverMessage = "";
        private string serverStackTrace = "";
        private object[] parameters = null;
        /// <summary>
        /// Starts null; string concatenation treats null as empty, so the first append yields only
        /// the appended text.
        /// </summary>
        private string srvExInfo = null;
        private string optionalMessage = "";
        private const string END_OF_LINE = "\r\n";

        /// <summary>
        /// Takes no parameters or wrapped exception, so its report holds the server and method line
        /// plus the optional message when one is given.
        /// </summary>
        public ServerException(string msg, string pMethodName, string pServerName, string optionalMsg) : base(msg)
        {
            this.methodName = pMethodName;
            this.serverName = pServerName;
            this.optionalMessage = optionalMsg;
            this.buildAdditionalInfo();
        }

        public ServerException(string message, string methodName, string serverName, Exception exception)
            : this(message, methodName, serverName, exception, null)
        {
        }

        /// <summary>
        /// Only the wrapped exception's Message is kept; base(message) sets no InnerException. If
        /// building the report throws, the wrapped exception is thrown instead of this one.
        /// </summary>
        public ServerException(
            string message,
            string methodName,
            string serverName,
            Exception exception,
            object[] parameters
            ) : base(message)
        {
            try
            {
                this.methodName = methodName;
                this.serverName = serverName;
                this.parameters = parameters;
                this.serverMessage = exception != null ? exception.Message : "";
                this.buildAdditionalInfo();
            }
            catch (Exception)
            {
                throw exception;
            }
        }

        public string MethodName
        {
            get
            {
                return methodName;
            }
        }

        public string ServerName
        {
            get
            {
                return serverName;
            }
        }

        public string ServerMessage
        {
            get
            {
                return serverMessage;
            }
        }

        public string ServerStackTrace
        {
            get
            {
                return serverStackTrace;
            }
        }

        public string OptionalMessage
        {
            get
            {
                return optionalMessage;
            }
        }

        public string FullInfo
        {
            get
            {
                return this.srvExInfo;
            }
        }

        public override string ToString()
        {
            // Appends the prebuilt report to the standard type, message and stack trace text.
            return base.ToString() + this.FullInfo;
        }

        private static string GetDump(object obj)
        {
            return GetDump("", obj);
        }

        /// <summary>
        /// space is the indent of the current level and grows by four spaces per nesting level.
        /// Example: the int 5 gives "5 (System.Int32)" with no field section, because value types
        /// are sealed.
        /// </summary>
        private static string GetDump(string space, object obj)
        {
            if (obj == null)
            {
                return "(null)";
            }

            if (obj is string)
            {
                return $"\"{obj}\" (String)";
            }

            Type objType = obj.GetType();

            // Skip all the sub-elements for TGuid.
            if (objType.Name == "TGuid")
            {
                // The type is matched by simple name in any namespace; its field named value is
                // printed instead of a field listing.
                object v = objType.GetField("value").GetValue(obj);
                return $"{v} (TGuid)";
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(obj);
            sb.Append(" (");
            sb.Append(objType.FullName);
            sb.Append(")");

            // Display fields
            if (!objType.IsSealed)
            {
                // Only unsealed types get a field listing; GetFields returns public fields, and
                // each value is dumped one level deeper.
                sb.Append(END_OF_LINE);
                sb.Append(space);
                sb.Append("Fields:");
                sb.Append(END_OF_LINE);
                space += "    ";
                foreach (FieldInfo field in objType.GetFields())
                {
                    sb.Append(space);
                    sb.Append(field.Name);
                    sb.Append(": ");
                    sb.Append(GetDump(space, field.GetValue(obj)));
                    sb.Append(END_OF_LINE);
                }
            }

            // Display array elements
            if (objType.IsArray)
            {
                sb.Append(END_OF_LINE);
                sb.Append(space);
                sb.Append("Array:");
                sb.Append(END_OF_LINE);
                space += "    ";

                // to avoid huge string
                if (objType == typeof(byte[]))
                {
                    // Byte arrays show only their length, e.g. a 1024-byte buffer prints "size:
                    // 1024". Other arrays list each element as index, colon and its dump.
                    sb.Append(space);
                    sb.Append("size: ");
                    byte[] buf = (byte[])obj;
                    sb.Append(buf.Length);
                    sb.Append(END_OF_LINE);
                }
                else
                {
                    int iter = 0;
                    foreach (object elem in (Array)obj)
                    {
                        sb.Append(space);
                        sb.Append(iter);
                        sb.Append(":");
                        sb.Append(GetDump(space, elem));
                        sb.Append(END_OF_LINE);
                        iter++;
                    }
                }
            }

            return sb.ToString();
        }

        private void buildAdditionalInfo()
        {
            // Hide passwords
            if ((this.methodName == "login") && (this.parameters != null) && (this.parameters.Length > 1))
            {
                // The array is cloned before the second entry is replaced, so the caller's array
                // keeps its value. Example: for login, {"user","secret"} is reported as Param 1:
                // "user" (String) and Param 2: "<hidden>" (String).
                this.parameters = (object[])this.parameters.Clone();
                this.parameters[1] = "<hidden>";
            }
            this.srvExInfo += $"\r\n\r\nServer name : {this.serverName}, Method Name : {this.methodName}";
            if (this.parameters != null)
            {
                this.srvExInfo += "\r\nParameters:\r\n";
                int paramNumber = 1;
                foreach (object obj in this.parameters)
                {
                    this.srvExInfo += "Param " + (paramNumber++) + ": " + GetDump(obj) + END_OF_LINE;
                }
            }

            //Building the inner exception from the server
            if ((this.serverMessage.Length != 0) || (this.serverStackTrace.Length != 0))
            {
                // This section appears only when the server message or stack trace is non-empty;
                // bare "\n" breaks in the message become "\r\n".
                this.srvExInfo += "\r\nServer Fault Information : \r\n" + this.serverMessage.Replace("\n", END_OF_LINE);
                if (this.serverStackTrace.Length != 0)
                {
                    this.srvExInfo += "\r\nServerStackTrace :" + this.serverStackTrace;
                }
            }

            if (!string.IsNullOrEmpty(this.optionalMessage))
            {
                this.srvExInfo += "\r\nOptional information : " + this.optionalMessage + "\n";
            }
        }
    }
}
