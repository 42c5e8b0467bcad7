/*
 * Contract for action tree entries: a display caption and a test-only flag.
 */
namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    public interface ITreeConfigActionItem
    {
        string GetCaption();
        bool IsTestOnly();
    }
}
