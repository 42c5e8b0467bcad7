/*
 * Opens the cashout page settings editor. Each Edit call builds a new session context, settings
 * repository and payment system settings service on the stored server, then shows a new window
 * around a view model made from them. The optional face is passed on unchanged and is null when
 * none is given.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  public class CashoutPageSettingsService
  {
    private readonly IServer server;

    public CashoutPageSettingsService( IServer server ) => this.server = server;

    public void Edit( string face = null )
    {
      SessionContext sessionContext = new SessionContext( this.server );
      CashoutPageSettingsRepository settingsRepository = new CashoutPageSettingsRepository( this.server );
      PaymentSystemSettingsService settingsService = new PaymentSystemSettingsService( this.server );
      new CashoutPageSettingsWindow( new CashoutPageSettingsViewModel(
                                       sessionContext, settingsRepository, settingsService, face ) ).Show();
    }
  }
}
