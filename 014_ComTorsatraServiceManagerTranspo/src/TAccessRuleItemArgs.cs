/*
 * Request arguments that add access-area and user-type criteria to the guids array inherited from
 * TEntityItemArgs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccessRuleItemArgs: TEntityItemArgs
    {
        public TGuid[] accessAreas;
        public TGuid userType;
    }
}
