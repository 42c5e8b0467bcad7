/*
 * Formatting rules for showing an amount: displayed fraction digits, symbol, its placement,
 * spacing and suffix.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal interface IMoneyFormat
    {
        int FractionDigitsForShow { get; }
        
        bool SpaceRequired { get; }
        
        string Symbol { get; }
        
        bool SymbolPrecedesAmount { get; }
        
        string Suffix { get; }
    }
}
