/*
 * Read-only business object built from a player's disconnection-protection setting transport. The
 * constructor copies the end of the period, converted to a nullable DateTime, and the protections
 * and resets left. The identity is handled by the base class. No property has a setter, so the
 * object is a snapshot taken when it is built.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    class BLPlayerDisconnectionProtectionSetting : BLBaseIdentifiableObject<TPlayerDisconnectionProtectionSetting>
    {
        public BLPlayerDisconnectionProtectionSetting(TPlayerDisconnectionProtectionSetting transport) : base(transport)
        {
            // Nullable, so a setting without a period end has no date rather than a default one.
            PeriodEnd = TLConverterBase.GetDateTimeNullable(transport.periodEnd);
            ProtectionsLeft = transport.protectionsLeft;
            ResetsLeft = transport.resetsLeft;
        }

        public DateTime? PeriodEnd { get; }
        public int ProtectionsLeft { get; }
        public int ResetsLeft { get; }
    }
}
