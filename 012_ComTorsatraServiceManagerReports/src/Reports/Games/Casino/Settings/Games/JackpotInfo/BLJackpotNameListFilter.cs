/*
 * Holds the criteria for a jackpot name list query and turns them into a TJackpotNameListFilter
 * for the transport layer.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class BLJackpotNameListFilter
    {
        public BLBaseGUID[] Statuses { set; get; }
        public BLBaseGUID[] JackpotTypes { set; get; }
        public BLBaseGUID[] BBJGameTypes { set; get; }
        public BLBaseGUID Id { set; get; }

        public bool? CashWallet { get; set; }

        public TJackpotNameListFilter CreateTransport()
        {
            // Id goes through the single-GUID converter and the three arrays through the array
            // converter. CashWallet is copied as it is, so a null value stays null in the
            // transport object.
            return new TJackpotNameListFilter()
            {
                guid = TLConverter.PrepareGuid(Id),
                cashWallet = CashWallet,
                bbjGameTypes = TLConverter.PrepareGUIDArray(BBJGameTypes),
                jackpotTypes = TLConverter.PrepareGUIDArray(JackpotTypes),
                statuses = TLConverter.PrepareGUIDArray(Statuses),
            };
        }
    }
}
