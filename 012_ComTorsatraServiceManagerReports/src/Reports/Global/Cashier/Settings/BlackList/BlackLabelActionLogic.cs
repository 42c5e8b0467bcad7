/*
 * Switches the black label state on the server and reloads the report afterwards. Call builds a
 * transport from a BLBlackLableSettingsEditable that holds the enable flag and sends it
 * asynchronously with CHANGE_BLACK_LABEL_STATE. When the call completes, OnChange reloads the
 * report context if the result is loaded. A null context is allowed and simply skips the reload.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  public class BlackLabelActionLogic
  {
    private readonly bool enable;
    private readonly IServer server;
    private readonly IReportContext reportContext;

    public BlackLabelActionLogic(bool enable, IServer server, IReportContext reportContext)
    {
      this.enable = enable;
      this.server = server;
      this.reportContext = reportContext;
    }

    public void Call()
    {
      BLBlackLableSettingsEditable blackLableSettingsEditable = new BLBlackLableSettingsEditable(this.enable);
      SimplifiedServiceCall.AsyncCall(MethodIdCM.CHANGE_BLACK_LABEL_STATE, this.server, new object[1]
      {
        blackLableSettingsEditable.CreateTransport()
      }, typeof (BLBlackLableSettings), this.OnChange);
    }

    private void OnChange(object sender, AsyncCallEventArgs eventArgs)
    {
      // When the call did not load a result, or when no context was given, nothing is reloaded.
      if (!eventArgs.IsLoaded || reportContext == null)
        return;
      reportContext.ReloadReport();
    }
  }
}
