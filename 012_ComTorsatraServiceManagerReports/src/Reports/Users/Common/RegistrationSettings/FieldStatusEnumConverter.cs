/*
 * Maps each of the four FieldStatus values to the matching id in a BLRegistrationFieldStatus and
 * passes that map to the GuidEnumConverter base constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
	public class FieldStatusEnumConverter : GuidEnumConverter<FieldStatus>
	{
		public FieldStatusEnumConverter(BLRegistrationFieldStatus statusIds)
			: base(CreateEnumTypes(statusIds))
		{
		}

		/// <summary>
		/// This is static because it runs inside the base(...) call, before the instance exists.
		/// Keys are the enum values, so two statuses that share one id do not throw here.
		/// </summary>
		private static IReadOnlyDictionary<FieldStatus, BLBaseGUID> CreateEnumTypes(BLRegistrationFieldStatus statusIds)
		{
			return new Dictionary<FieldStatus, BLBaseGUID>
			{
				{
					FieldStatus.Invisible,
					statusIds.Invisible
				},
				{
					FieldStatus.NotEditable,
					statusIds.NotEditable
				},
				{
					FieldStatus.Optional,
					statusIds.Optional
				},
				{
					FieldStatus.Required,
					statusIds.Required
				}
			};
		}
	}
}
