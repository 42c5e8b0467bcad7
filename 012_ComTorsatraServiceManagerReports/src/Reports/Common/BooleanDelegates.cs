/*
 * Declares two callback shapes: SimpleHandler takes nothing, and BoolHandler takes one enabled
 * flag.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
    public delegate void SimpleHandler();
    public delegate void BoolHandler(bool enabled);
}
