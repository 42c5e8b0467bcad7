/*
 * Combinable wallet attribute flags with one bit each; PlayMoney has no bit of its own but is
 * Trial | Persistent (32 | 2 = 34), so it matches only wallets carrying both.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using System;

    [Flags]
    public enum WalletAttribute
    {
        None = 0,
        
        CurrencyCode = 1,

        Persistent = 2,
        
        Accountable = 4,
        
        External = 8,
        
        Internal = 16,
        
        Trial = 32,
        
        Points = 64,

        Resettable = 128,

        Clans = 256,

        PlayMoney = Trial | Persistent
    }
}
