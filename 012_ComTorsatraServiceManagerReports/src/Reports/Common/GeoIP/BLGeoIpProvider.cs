/*
 * Wraps one GeoIP provider record received as a TGeoIpProvider transport object. The constructor
 * copies its fields and converts the two dates and the type id. Every property is read-only except
 * UpdatePeriodDays. ConverToTransport writes back only active, type and updatePeriodDays, so the
 * dates and the update-in-progress flag go to the server only through the base class, if at all.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
	class BLGeoIpProvider : BLBaseEditable<TGeoIpProvider>
	{
		readonly bool active;
		readonly DateTime? lastUpdateDate;
		readonly DateTime? releaseDate;
		readonly BLBaseGUID type;
		readonly bool updateInProgress;
		int updatePeriodDays;

		protected BLGeoIpProvider(TGeoIpProvider transport, IServer server)
			: base(transport, server)
		{
			active = transport.active;
			// Each date is converted only when the transport has a value. Otherwise the field
			// stays null.
			if (transport.lastUpdateDate.HasValue)
				lastUpdateDate = TLConverterBase.GetDateTime(transport.lastUpdateDate);

			if (transport.releaseDate.HasValue)
				releaseDate = TLConverterBase.GetDateTime(transport.releaseDate);

			type = TLConverterBase.GetBaseGUID(transport.type);
			updateInProgress = transport.updateInProgress;
			updatePeriodDays = transport.updatePeriodDays;
		}

		public bool Active
		{
			get { return active; }
		}

		public DateTime? LastUpdateDate
		{
			get { return lastUpdateDate; }
		}

		public DateTime? ReleaseDate
		{
			get { return releaseDate; }
		}

		public BLBaseGUID Type
		{
			get { return type; }
		}

		public bool UpdateInProgress
		{
			get { return updateInProgress; }
		}

		public int UpdatePeriodDays
		{
			get { return updatePeriodDays; }
			// UpdatePeriodDays is the only value that can change after construction, and
			// ConverToTransport sends it back.
			set { updatePeriodDays = value; }
		}

		#region BLBaseEditable Members

		protected override TGeoIpProvider ConverToTransport()
		{
			return new TGeoIpProvider
			{
				active = active,
				type = TLConverter.PrepareGuid(type),
				updatePeriodDays = updatePeriodDays
			};
		}
		#endregion
	}
}
