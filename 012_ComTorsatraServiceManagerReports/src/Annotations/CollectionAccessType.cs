/*
 * Combinable access flags; UpdatedContent (0x06) also sets the ModifyExistingContent bit (0x02).
 */
namespace Com.Torsatra.ServiceManager.Reports.Annotations
{
    using System;

    [Flags]
    public enum CollectionAccessType
    {
        None = 0x0,
        Read = 0x01,
        ModifyExistingContent = 0x02,
        UpdatedContent = 0x06,
    }
}
