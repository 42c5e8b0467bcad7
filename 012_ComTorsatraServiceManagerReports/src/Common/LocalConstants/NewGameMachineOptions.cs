/*
 * Groups fixed default values for a new game machine. The decimal values are static readonly
 * fields, so callers read them at run time, while the const values are embedded into the calling
 * code when it compiles.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.LocalConstants
{
    internal class NewGameMachineOptions
    {
        public const string MACHINE_NAME = "";
        public static readonly decimal GAIN_LOSS_PERCENT = 0;
        public const double BANK_PAYOUT_PERCENT = 82;
        public static readonly decimal COIN_VALUE = 1.0m;
        public static readonly decimal BANK_AMOUNT = 0;
        public const bool ENABLE = false;
        public const bool TEST_MODE = false;
        public const bool USE_JAKCPOT = true;
    }
}
