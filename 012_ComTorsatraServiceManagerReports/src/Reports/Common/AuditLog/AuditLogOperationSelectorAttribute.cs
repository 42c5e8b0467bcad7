/*
 * Attribute whose categories limit an AuditLogOperationSelector. Passing none gives an empty
 * collection, which filters out every operation.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BaseUI;

    internal class AuditLogOperationSelectorAttribute : SelectorAttribute
    {
        public AuditLogOperationSelectorAttribute(params AuditLogOperationCategory[] categories)
        {
            Categories = categories;
        }

        public ICollection<AuditLogOperationCategory> Categories { get; }
    }
}
