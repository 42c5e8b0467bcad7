/*
 * Reads and writes all cashout page settings through two server calls. GetSettings has the service
 * call build CashoutPageSettingsTransportConverter objects from the response and unwraps each
 * one's Value. SetSettings converts every settings object to its transport form and sends the
 * whole array in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  public class CashoutPageSettingsRepository : BaseRepository
  {
    public CashoutPageSettingsRepository( IServer server )
      : base( server )
    {
    }

    public async Task<ListCallResult<CashoutPageSettings>> GetSettings()
    {
      AsyncCallEventArgs callEventArgs =
        await SimplifiedServiceCall.AsyncCallTask( MethodIdCM.GET_CASHOUT_PAGE_SETTINGS_FOR_EDIT,
                                                   this.server,
                                                   typeof( CashoutPageSettingsTransportConverter ) );
      // A call that did not load yields ListCallResult.EmptyList. Otherwise every returned object
      // is cast to the converter type, so an object of any other type would throw
      // InvalidCastException.
      return !callEventArgs.IsLoaded
               ? ListCallResult<CashoutPageSettings>.EmptyList
               : new ListCallResult<CashoutPageSettings>( callEventArgs.Objects
                  .Cast<CashoutPageSettingsTransportConverter>()
                  .Select( converter => converter.Value ).ToList() );
    }

    /// <summary>
    /// Returns only the call's IsLoaded flag. The converted array is the single element of the
    /// argument array. ConvertToTransport dereferences PaymentMethods, RequiredVerification and
    /// every text block, so each settings object must have them set.
    /// </summary>
    public async Task<bool> SetSettings( IEnumerable<CashoutPageSettings> settings ) =>
      ( await SimplifiedServiceCall.AsyncCallTask( MethodIdCM.SET_CASHOUT_PAGE_SETTINGS,
                                                   this.server,
                                                   new object[1]
                                                   {
                                                     settings
                                                     .Select( CashoutPageSettingsTransportConverter
                                                            .ConvertToTransport ).ToArray()
                                                   } ) ).IsLoaded;
  }
}
