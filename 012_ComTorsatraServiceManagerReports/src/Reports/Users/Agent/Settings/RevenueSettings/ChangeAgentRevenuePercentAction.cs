/*
 * Offers a single-selection action captioned "Change revenue settings", guarded by a named
 * permission. CheckState decides whether the action is available from the selected object's
 * runtime type. Both Execute overloads end in ChangeAgentRevenuePercentActionLogic, which receives
 * the object's Guid and Server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;

internal class ChangeAgentRevenuePercentAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Change revenue settings";
    }

    protected override string Permission
    {
        get
        {
            return "Change agent percents (Agent Explorer)";
        }
    }

    /// <summary>
    /// Revenue-percent objects are always eligible, and revenue objects only when IsMoved returns
    /// false; any other type throws instead of returning false.
    /// </summary>
    protected override bool CheckState(BLBase selectedObject)
    {
        if (selectedObject is BLBaseRevenuePercents)
        {
            return true;
        }
        else if (selectedObject is BLRevenueBase)
        {
            return !BLRevenueBase.IsMoved((BLRevenueBase)selectedObject);
        }
        else
        {
            throw new TorsatraException("Unsupported type: " + selectedObject.GetType());
        }
    }

    protected override void Execute(ActionArgs args)
    {
        // Acts on the controller's root object rather than on a selection, and the cast throws if
        // that root is not a BLBase.
        Execute((BLBase)args.Controller.GetRootObject());
    }

    protected override void Execute(BLBase selectedObject)
    {
        new ChangeAgentRevenuePercentActionLogic(selectedObject.Guid, selectedObject.Server).Call();
    }
}
