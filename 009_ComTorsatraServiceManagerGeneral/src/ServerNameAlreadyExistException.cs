/*
 * Adds no members to TorsatraException; its distinct type lets handlers catch this case alone.
 */
namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// ServerNameAlreadyExistException.
    /// </summary>
    public class ServerNameAlreadyExistException : TorsatraException
    {
        public ServerNameAlreadyExistException(string msg) : base(msg)
        {
        }
    }
}
