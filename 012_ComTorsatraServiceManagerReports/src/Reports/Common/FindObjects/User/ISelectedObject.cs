/*
 * Gives an object a selection flag that can be read and changed.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    interface ISelectedObject
    {
        bool Selected { get; set; }
    }
}
