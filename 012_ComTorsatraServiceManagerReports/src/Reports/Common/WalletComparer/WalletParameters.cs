/*
 * Immutable wallet entry that WalletComparer sorts: the wallet id, the text compared ordinally,
 * and a flag that moves the entry behind unflagged ones.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer
{
    public class WalletParameters
    {
        public WalletParameters(BLBaseGUID walletId, string value, bool isDefaultValue)
        {
            WalletId = walletId;
            Value = value;
            IsDefaultValue = isDefaultValue;
        }

        public BLBaseGUID WalletId { get; }

        public string Value { get; }

        public bool IsDefaultValue { get; }
    }
}
