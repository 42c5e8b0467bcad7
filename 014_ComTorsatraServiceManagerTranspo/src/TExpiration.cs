/*
 * Expiry data holding a nullable expirationDate, an int expirationPeriod and a TGuid
 * expirationPeriodUnit.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TExpiration : TBaseTransportObject
	{
		public DateTime?            expirationDate;
		public int                  expirationPeriod;
		public TGuid                expirationPeriodUnit;
	}
}
