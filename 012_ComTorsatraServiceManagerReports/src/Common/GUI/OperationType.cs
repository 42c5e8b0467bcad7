/*
 * Kinds of GUI operation: create, edit, clone or view only.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal enum OperationType
    {
        Create,
        
        Edit,
        
        Clone,
        
        View
    }
}
