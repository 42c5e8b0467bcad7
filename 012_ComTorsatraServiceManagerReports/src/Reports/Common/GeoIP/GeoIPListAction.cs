/*
 * Adds a server tree action that opens the GeoIP provider window and drives its server calls.
 * GeoIPListActionLogic owns one GeoIpBean shared with GeoIpForm. It fills the bean's provider type
 * lists, hands the bean its operations (change and activate provider, check an IP, update the
 * database, save), and shows the form non-modally. Each operation reads its argument from the bean
 * and starts an asynchronous service call. On completion, if the call loaded, it stores the first
 * returned object in the bean, then reports success or failure through the matching UpdateGUIAfter
 * callback if one is set. On failure the bean keeps its previous value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
  /// <summary>
  /// Action "GeoIP list"
  /// </summary>
  internal class GeoIPListAction : ServerTreeAction
  {
    public override String GetCaption()
    {
      return "GeoIP list";
    }

    protected override String Permission
    {
      get { return "Geo-IP list"; }
    }

    protected override void Execute(IServer server)
    {
      // Each execution builds a new logic object, and with it a new bean and window.
      new GeoIPListActionLogic(server).Call();
    }
  }

  internal class GeoIPListActionLogic
  {
    private readonly IServer server;
    private readonly GeoIpBean bean;

    public GeoIPListActionLogic(IServer server)
    {
      this.server = server;

      bean = new GeoIpBean();

      // Wired before Call so the form receives a bean whose operations are already in place.
      bean.ChangeProvider = ChangeProvider;
      bean.ActivateProvider = ActivateProvider;
      bean.CheckIP = CheckIp;
      bean.UpdateDB = UpdateDb;
      bean.Save = Save;
    }

    public void Call()
    {
      bean.GeoIpProviderTypes = SessionDataCache.Instance[server].Constants.GeoIpProviderTypes;
      // Copies the dictionary into a new instance, so the bean does not hold the one returned by
      // AllDictionaries.
      bean.ProviderTypes = new Dictionary<BLBaseGUID, String>(AllDictionaries.Instance.GetDictionary("DYID_GEO_IP_PROVIDER_TYPE", server));

      var form = new GeoIpForm(bean);
      form.Text = Resources.GEO_IP_LIST;
      form.Show();

      // Starts the first provider load for bean.SelectedProviderType. It runs after the form is
      // built, so any callback the form's constructor sets on the bean is already in place when
      // the reply arrives.
      ChangeProvider();
    }

    private void ChangeProvider()
    {
      SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_GEO_IP_PROVIDER, server, new Object[] { bean.SelectedProviderType }, ProvidersLoadingCompleted);
    }

    private void ProvidersLoadingCompleted(Object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        var providers = eventArgs.Objects;
        var provider = CollectionUtils.GetFirstElement<BLGeoIpProvider>(providers);
        bean.SelectedProvider = provider;
      }

      // Called on both success and failure, passing IsLoaded, so the window learns the outcome
      // either way.
      if (bean.UpdateGUIAfterLoading != null)
      {
        bean.UpdateGUIAfterLoading(eventArgs.IsLoaded);
      }
    }

    private void ActivateProvider()
    {
      SimplifiedServiceCall.AsyncCall(MethodIdCM.ACTIVATE_GEO_IP_PROVIDER, server, new Object[] { bean.SelectedProviderType }, ActivationProviderCompleted);
    }

    private void ActivationProviderCompleted(Object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        var providers = eventArgs.Objects;
        var provider = CollectionUtils.GetFirstElement<BLGeoIpProvider>(providers);
        bean.SelectedProvider = provider;
      }

      if (bean.UpdateGUIAfterActivationProvider != null)
      {
        bean.UpdateGUIAfterActivationProvider(eventArgs.IsLoaded);
      }
    }

    private void CheckIp()
    {
      SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_IP_LOCATION, server, new Object[] { bean.Ip }, IpCheckingCompleted);
    }

    private void IpCheckingCompleted(Object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        var locations = eventArgs.Objects;
        var location = CollectionUtils.GetFirstElement<IpLocation>(locations);
        bean.IpLocation = location;
      }

      if (bean.UpdateGUIAfterIpChecking != null)
      {
        bean.UpdateGUIAfterIpChecking(eventArgs.IsLoaded);
      }
    }

    private void UpdateDb()
    {
      // Requires SelectedProvider to be non-null, because its Guid is read here. It is filled by a
      // successful load, activation, update or save.
      SimplifiedServiceCall.AsyncCall(MethodIdCM.UPDATE_GEO_IP_PROVIDER_DATABASE, server, new Object[] { bean.SelectedProvider.Guid }, UpdateDbCompleted);
    }

    private void UpdateDbCompleted(Object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        var providers = eventArgs.Objects;
        var provider = CollectionUtils.GetFirstElement<BLGeoIpProvider>(providers);
        bean.SelectedProvider = provider;
      }

      if (bean.UpdateGUIAfterUpdateDb != null)
      {
        bean.UpdateGUIAfterUpdateDb(eventArgs.IsLoaded);
      }
    }

    private void Save()
    {
      // Sends the whole provider object from the bean. On success the reply replaces it with the
      // server's version.
      SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_GEO_IP_PROVIDER, server, new Object[] { bean.SelectedProvider }, SavingCompleted);
    }
    private void SavingCompleted(Object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        var providers = eventArgs.Objects;
        var provider = CollectionUtils.GetFirstElement<BLGeoIpProvider>(providers);
        bean.SelectedProvider = provider;
      }

      if (bean.UpdateGUIAfterSaving != null)
      {
        bean.UpdateGUIAfterSaving(eventArgs.IsLoaded);
      }
    }
  }

  internal class IpLocation
  {
    /// <summary>
    /// Built from the transport object. The country arrives as a reference that is looked up in the
    /// SYNTH_COUNTRIES dictionary.
    /// </summary>
    public IpLocation(TIpLocation transport, IServer server)
    {
      City = transport.city;
      var cId = TLConverterBase.GetBaseGUID(transport.country);
      var allCountries = AllDictionaries.Instance.GetDictionary("SYNTH_COUNTRIES", server);
      // Country stays null when the reference does not convert or is not in the dictionary. For
      // example, an unknown country GUID gives a location with only city and region set.
      if (cId != null && allCountries.ContainsKey(cId))
      {
        Country = allCountries[cId];
      }
      RegionName = transport.regionName;
      RegionIsoCode = transport.regionIsoCode;
    }

    public String City { get; }

    public String Country { get; }

    public String RegionName { get; }
    
    public String RegionIsoCode { get; }
  }
}
