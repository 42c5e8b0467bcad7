/*
 * Rejects a checked-combo selection that contains a player group not in the given collection of
 * group GUIDs, reporting a critical error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class PlayerGroupsValidationRule : ValidationRule
    {
        /// <summary>
        /// Holds the caller's collection reference, so later changes to that collection change what
        /// passes.
        /// </summary>
        private readonly ICollection<BLBaseGUID> playerGroupIds;

        public PlayerGroupsValidationRule(ICollection<BLBaseGUID> playerGroupIds)
        {
            this.playerGroupIds = playerGroupIds;
            ErrorText = "Deleted group can't be selected.";
            ErrorType = ErrorType.Critical;
        }

        /// <summary>
        /// A disabled control always passes; a value that isn't a CheckedComboValue fails; an empty
        /// selection passes because All is true on no items.
        /// </summary>
        public override bool Validate(Control control, object value)
        {
            if (!control.Enabled)
            {
                return true;
            }

            var select = value as CheckedComboValue;
            return select != null && select.SelectedItems.All(item => playerGroupIds.Contains(item.Key));
        }
    }
}
