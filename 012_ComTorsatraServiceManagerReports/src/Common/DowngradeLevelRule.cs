/*
 * Chooses which level a downgrade moves to: default, obtained or previous.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public enum DowngradeLevelRule
    {
        ToDefaultLevel = 0,
        ToObtainedLevel = 1,
        ToPreviousLevel = 2
    }
}
