/*
 * Two preference kinds, Tree with value 0 and Tables with value 1.
 */
namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
    public enum PreferenceType
    {
        Tree,
        Tables,
    }
}
