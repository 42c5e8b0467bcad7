/*
 * Card combination entity whose Group is the part of the name before the first comma. For example,
 * Full house, aces gives Group Full house, and a name without a comma is its own group.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination
{
    internal class Combination : Entity
    {
        public Combination(BLBaseGUID id, string name, bool canSetPocketCardsInTop3OfFullHouse)
            :
            base(id)
        {
            Group = name.Split(new char[] { ',' })[0];
            Name = name;

            CanSetPocketCardsInTop3ofFullHouse = canSetPocketCardsInTop3OfFullHouse;
        }

        public string Group { get; }
        public string Name { get; }
        /// <summary>
        /// This property always has a value when built by this constructor, which takes a plain
        /// bool.
        /// </summary>
        public bool? CanSetPocketCardsInTop3ofFullHouse { get; }
    }
}
