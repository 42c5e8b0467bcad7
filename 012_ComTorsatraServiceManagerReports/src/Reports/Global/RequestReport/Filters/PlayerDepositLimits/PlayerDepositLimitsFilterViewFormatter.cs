/*
 * Turns a deposit-limits filter view into display text. GetProperties gives one unnamed "Show all"
 * entry when ShowAll is set and the face is unset or all; otherwise it lists face, limit types and
 * limit amounts. Format gives "Show all" only when the face is unset or all and either ShowAll is
 * set or the limits are unset; in every other case it gives null.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	internal class PlayerDepositLimitsFilterViewFormatter : FilterViewFormatter<BLPlayerDepositLimitsFilterView>
	{
		[NotNull]
		protected override IReadOnlyList<(string, object)> GetProperties([NotNull] BLPlayerDepositLimitsFilterView filterView)
		{
			// The face counts as unrestricted when it has no value or its all flag is true. For
			// example, ShowAll true with Face set to (all: false, …) falls through to the
			// three-row list.
			if (filterView.ShowAll && (!filterView.Face.HasValue || filterView.Face.Value.all))
			{
				// The null name marks a row that carries only a value and no label.
				return new List<(string, object)> { (null, "Show all") };
			}

			return new List<(string, object)>
			{
				("Face", filterView.Face),
				("Limit type", filterView.LimitTypes),
				("Limit amount", filterView.Limits),
			};
		}
		[CanBeNull]
		protected override string Format([NotNull] BLPlayerDepositLimitsFilterView filterView)
		{
			var faceNull = !filterView.Face.HasValue || filterView.Face.Value.all;
			// Limits count as unset only when two things hold: the limit types are missing or
			// flagged all, and Limits is null. Any chosen limit amount makes this false.
			var limitsNull = (!filterView.LimitTypes.HasValue || filterView.LimitTypes.HasValue && filterView.LimitTypes.Value.all) && filterView.Limits == null;
			// With ShowAll false, face null and Limits set, limitsNull is false, so the method
			// returns null and the caller falls back to the property rows.
			if (!faceNull || !(filterView.ShowAll || limitsNull))
			{
				return null;
			}

			return "Show all";
		}
	}
}
