/*
 * Holds a random prize template: a name fixed at construction plus a bonus setting that can be
 * replaced later but never set to null. The second constructor takes an id that is already known.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template
{
    internal class RandomPrizeTemplate : Entity
    {
        public string Name { get; }

        public BLRandomPrizeBonusSetting BonusSetting { get; private set; }
        
        public RandomPrizeTemplate(string name, BLRandomPrizeBonusSetting bonusSetting)
        {
            Name = name;
            OverwriteBonusSetting(bonusSetting);
        }

        public RandomPrizeTemplate(BLBaseGUID id, string name, BLRandomPrizeBonusSetting bonusSetting) : base(id)
        {
            Name = name;
            OverwriteBonusSetting(bonusSetting);
        }

        /// <summary>
        /// Throws ArgumentNullException on null, so BonusSetting is never null after construction.
        /// </summary>
        public void OverwriteBonusSetting(BLRandomPrizeBonusSetting bonusSetting)
        {
            BonusSetting = bonusSetting ?? throw new ArgumentNullException(nameof(bonusSetting));
        }
    }
}
