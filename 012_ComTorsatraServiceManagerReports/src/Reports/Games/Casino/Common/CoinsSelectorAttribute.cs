using Com.Torsatra.ServiceManager.BaseUI;
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    /// <summary>
    /// Gets and display collection values from <see cref="GameMachineConsts.COINS"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CoinsSelectorAttribute : CollectionSelectorAttribute
    {
        /// <summary>
        /// Fields marked with this attribute offer the values of GameMachineConsts.COINS as their
        /// choices.
        /// </summary>
        public CoinsSelectorAttribute() : base(GameMachineConsts.COINS) { }
    }
}
