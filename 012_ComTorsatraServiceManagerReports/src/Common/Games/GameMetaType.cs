/*
 * Bit flags for game families that combine freely, so Club covers Poker, ChinesePoker and Rummy
 * (1|2|8 = 11) and All sets all five bits (31).
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    using System;

    [Flags]
    public enum GameMetaType
    {
        None = 0,
        
        Poker = 1,

        ChinesePoker = 2,

        Casino = 4,
                                                                             
        Rummy = 8,
        
        Remote = 16,

        /// <summary>
        /// Poker, ChinesePoker, Rummy.
        /// </summary>
        Club = Poker | ChinesePoker | Rummy,
        
        All = Poker | ChinesePoker | Casino | Rummy | Remote
    }
}
