// Stand-in for the platform's server: a logic error, sent as "SIRIUS_ERROR [CODE] (text)", the
// form the client parses (BaseMethodCall, LogicErrorUtils).
using System;

namespace StandIn.Server
{
    public class ServerLogicException : Exception
    {
        public ServerLogicException(string code, string text)
            : base($"SIRIUS_ERROR [{code}] ({text})")
        {
        }
    }
}
