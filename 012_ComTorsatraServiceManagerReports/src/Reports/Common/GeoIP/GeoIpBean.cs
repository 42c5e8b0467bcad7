/*
 * Holds the state shared by a GeoIP screen: the provider types, the chosen type and provider, and
 * an IP with its looked-up location. Its public delegate fields link that screen's actions (change
 * provider, save, activate, check IP, update database) with the BoolHandler callbacks that refresh
 * the GUI after each action.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
	class GeoIpBean
	{
		IDictionary<BLBaseGUID, string> providerTypes;
		BLBaseGUID selectedProviderType;
		BLGeoIpProvider selectedProvider;
		BLGeoIpProviderTypes geoIpProviderTypes;
		string ip;
		IpLocation ipLocation;

		/// <summary>
		/// These are plain public fields, so any of them may be null. Callers must assign a handler
		/// before invoking one, or check for null first.
		/// </summary>
		public SimpleHandler ChangeProvider;
		public SimpleHandler Save;
		public SimpleHandler ActivateProvider;
		public SimpleHandler CheckIP;
		public SimpleHandler UpdateDB;

		/// <summary>
		/// Each callback is matched to one action: loading, activation, IP check, save or database
		/// update.
		/// </summary>
		public BoolHandler UpdateGUIAfterLoading;
		public BoolHandler UpdateGUIAfterActivationProvider;
		public BoolHandler UpdateGUIAfterIpChecking;
		public BoolHandler UpdateGUIAfterSaving;
		public BoolHandler UpdateGUIAfterUpdateDb;

		public IDictionary<BLBaseGUID, string> ProviderTypes
		{
			get { return providerTypes; }
			set { providerTypes = value; }
		}

		public BLBaseGUID SelectedProviderType
		{
			get { return selectedProviderType; }
			set { selectedProviderType = value; }
		}

		public BLGeoIpProvider SelectedProvider
		{
			get { return selectedProvider; }
			set { selectedProvider = value; }
		}

		public string Ip
		{
			get { return ip; }
			set { ip = value; }
		}

		public IpLocation IpLocation
		{
			get { return ipLocation; }
			set { ipLocation = value; }
		}

		public BLGeoIpProviderTypes GeoIpProviderTypes
		{
			get { return geoIpProviderTypes; }
			set { geoIpProviderTypes = value; }
		}
	}
}
