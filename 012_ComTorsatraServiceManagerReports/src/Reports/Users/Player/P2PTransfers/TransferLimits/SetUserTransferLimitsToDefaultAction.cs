/*
 * Adds a "Reset to default" command for one selected player transfer-limits row. It is enabled
 * only while that row's player is enabled. On execution it asks for confirmation, then starts an
 * asynchronous service call that resets the player's limits on the server the row came from.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;

internal class SetUserTransferLimitsToDefaultAction: SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Reset to default";
    }

    protected override string Permission
    {
        get { return "Reset P2P transfers limits to default (Player Explorer)"; }
    }

    /// <summary>
    /// The selection must be a BLTransferLimitsForPlayer, because the cast throws for any other
    /// type. The state check looks at the row's player, not at the limits themselves.
    /// </summary>
    protected override bool CheckState( BLBase selectedObject )
    {
        return UserHelper.IsPlayerEnabled( ( (BLTransferLimitsForPlayer)selectedObject ).Player );
    }

    protected override void Execute( BLBase selectedObject )
    {
        var dr = MessageHelper.ShowQuestionMessage( Resources.QUESTION_RESET_P2P_TRANSFER_LIMITS );
        // Only an explicit No cancels. Any other dialog result goes on to the reset.
        if ( dr == System.Windows.Forms.DialogResult.No )
            return;
        var playerTransferLimit = (BLTransferLimitsForPlayer)selectedObject;
        var m = new CasinoServiceMethodCall( MethodIdCM.SET_USER_TRANSFER_LIMITS_TO_DEFAULT,
                                             new object[] { playerTransferLimit.Player.Guid },
                                             typeof( BLTransferLimitsForPlayer ), playerTransferLimit.Server );
        // The call is started without waiting and without a completion handler, so this action
        // does not refresh the report itself.
        m.StartAsync();
    }
}
