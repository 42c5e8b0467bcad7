/*
 * Maps eight AuditLogOperationCategory values to the category GUIDs held in a
 * BLAuditLogOperationCategory and passes the map to GuidEnumConverter, so audit log categories can
 * be matched to the server's GUIDs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
	internal class AuditLogOperationCategoryEnumConverter : GuidEnumConverter<AuditLogOperationCategory>
	{
		public AuditLogOperationCategoryEnumConverter(BLAuditLogOperationCategory categories)
			: base(new Dictionary<AuditLogOperationCategory, BLBaseGUID>
			{
				[AuditLogOperationCategory.Admin] = categories.Admin,
				[AuditLogOperationCategory.AdminRole] = categories.AdminRole,
				[AuditLogOperationCategory.Cashier] = categories.Cashier,
				[AuditLogOperationCategory.Clan] = categories.Clan,
				[AuditLogOperationCategory.CompPoints] = categories.CompPoints,
				[AuditLogOperationCategory.GameMachine] = categories.GameMachine,
				[AuditLogOperationCategory.Player] = categories.Player,
				[AuditLogOperationCategory.Tournaments] = categories.Tournaments
			}) { }
	}
}
