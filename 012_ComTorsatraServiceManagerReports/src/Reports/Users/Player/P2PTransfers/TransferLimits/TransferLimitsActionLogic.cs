/*
 * Runs the transfer-limits editor either for one player or, when no player is given, for the
 * common limits. Call prepares a bean shared with TransferLimitsForm, shows the form and then
 * loads limits asynchronously. The form triggers saving through the bean's Save delegate. The
 * completion callbacks report back through the bean's handlers, and a successful save reloads the
 * report. Whether player is null decides the service methods and parameters on both load and save.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;

internal class TransferLimitsActionLogic
{
    /// <summary>
    /// One bean per instance, shared with every form opened by Call, carrying data and callbacks in
    /// both directions.
    /// </summary>
    private readonly TransferLimitsBean bean;
    private readonly IServer server;

    private readonly BLPlayer player;
    private readonly IReportContext reportContext;

    /// <summary>
    /// The chained constructor runs first and creates the bean. The player is assigned afterwards,
    /// which only matters once Call or Save runs.
    /// </summary>
    public TransferLimitsActionLogic( BLPlayer player, IReportContext reportContext, IServer server )
        : this( reportContext, server )
    {
        this.player = player;
    }

    public TransferLimitsActionLogic( IReportContext reportContext, IServer server )
    {
        this.reportContext = reportContext;
        this.server = server;

        bean = new TransferLimitsBean();
        // Wiring Save here lets the form persist edits without referencing this class.
        bean.Save = Save;
    }

    public void Call()
    {
        // ApplyToAll is cleared on every Call, so a choice from an earlier session is not reused.
        bean.ApplyToAll = false;
        var serverFormatProvider = SessionDataCache.Instance.GetServerFormatProvider( server );
        bean.FormatProvider = serverFormatProvider;
        if ( player != null )
            bean.Login = player.Account;

        var form = new TransferLimitsForm( bean );
        // The form is shown before data arrives. The loading callback fills the bean later and
        // signals the form through UpdateGUIAfterLoading.
        form.Show();

        if ( player != null )
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.GET_USER_TRANSFER_LIMITS,
                server,
                new object[] { TLConverter.PrepareGUIDArray( player.Guid ) },
                typeof( BLTransferLimitsEditable ),
                UserBalanceLoadingCompleted );
        else
            SimplifiedServiceCall.AsyncCall( MethodIdCM.GET_COMMON_TRANSFER_LIMITS,
                                             server,
                                             typeof( BLTransferLimitsEditable ),
                                             UserBalanceLoadingCompleted );
    }

    private void UserBalanceLoadingCompleted( object sender, AsyncCallEventArgs eventArgs )
    {
        // On a failed load, TransferLimits keeps its previous value, which is null on the first
        // call.
        if ( eventArgs.IsLoaded )
            bean.TransferLimits = Converters.ToGenericList<BLTransferLimitsEditable>( eventArgs.Objects );

        // The handler is optional and is called with the load outcome whether or not the load
        // succeeded.
        if ( bean.UpdateGUIAfterLoading != null )
            bean.UpdateGUIAfterLoading( eventArgs.IsLoaded );
    }

    private void Save()
    {
        // Converts the edited business objects to the transport type expected by both save
        // methods.
        var pr = TLConverter.PrepareBizObjectListToTransportArray<Torsatra.ServiceManager.TransportLayer.TTransferLimits, BLTransferLimitsEditable>(
            bean.TransferLimits );

        if ( player != null )
            SimplifiedServiceCall.AsyncCall( MethodIdCM.SET_USER_TRANSFER_LIMITS, server,
                                             new object[] { player.Guid, pr },
                                             typeof( BLTransferLimitsForPlayer ),
                                             SavingCompleted );
        else
            SimplifiedServiceCall.AsyncCall( MethodIdCM.UPDATE_COMMON_TRANSFER_LIMITS, server,
                                             new object[] { pr, bean.ApplyToAll },
                                             typeof( BLTransferLimits ),
                                             SavingCompleted );
    }

    private void SavingCompleted( object sender, AsyncCallEventArgs eventArgs )
    {
        // The form is informed first. The report is reloaded only after a successful save.
        if ( bean.UpdateGUIAfterSaving != null )
            bean.UpdateGUIAfterSaving( eventArgs.IsLoaded );

        if ( eventArgs.IsLoaded )
            reportContext.ReloadReport();
    }
}
