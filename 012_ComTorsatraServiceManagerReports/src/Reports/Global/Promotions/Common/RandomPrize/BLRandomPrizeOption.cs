/*
 * One option of a random prize: a bonus, its probability in percent and a choice flag. The option
 * exposes the nested options of a random-prize bonus, converts to transport and clones deeply.
 * Only the bonus and probability go into transport, so IsChoosen does not travel.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    internal class BLRandomPrizeOption : ITransportable<TRandomPrizeOption>, ICloneable<BLRandomPrizeOption>
    {
        /// <summary>
        /// Leaves Bonus null and ProbabilityPercent at zero. Clone and CreateTransport need Bonus
        /// to be set first.
        /// </summary>
        public BLRandomPrizeOption()
        {
        }

        public BLRandomPrizeOption(TRandomPrizeOption transport, IServer server)
        {
            Bonus = BonusSettingsTransportConverter.GetSetting(transport.bonus, server);
            ProbabilityPercent = TLConverter.GetDecimal(transport.probabilityPercent);
        }

        private BLRandomPrizeOption(BLRandomPrizeOption other)
        {
            Bonus = other.Bonus.Clone();
            ProbabilityPercent = other.ProbabilityPercent;
            IsChoosen = other.IsChoosen;
        }

        public BLBaseBonusSetting Bonus { get; set; }
        public decimal ProbabilityPercent { get; set; }

        /// <summary>
        /// Stays null until SetChoosen runs or the value is copied by Clone.
        /// </summary>
        public bool? IsChoosen { get; private set; }

        public IList<BLRandomPrizeOption> Options
        {
            // Null unless the bonus is a random prize.
            get { return (Bonus as BLRandomPrizeBonusSetting)?.Options; }
        }

        public TRandomPrizeOption CreateTransport()
        {
            return new TRandomPrizeOption
            {
                bonus = Bonus.CreateTransport(),
                probabilityPercent = TLConverter.PrepareDecimal(ProbabilityPercent)
            };
        }

        public BLRandomPrizeOption Clone()
        {
            return new BLRandomPrizeOption(this);
        }

        /// <summary>
        /// Clearing the flag also clears it on every nested option, so no chosen path is left below
        /// an unchosen option. Setting it true leaves the descendants unchanged.
        /// </summary>
        public void SetChoosen(bool isChoosen)
        {
            IsChoosen = isChoosen;
            if (isChoosen == false && Options != null)
            {
                foreach (BLRandomPrizeOption random in Options)
                {
                    random.SetChoosen(false);
                }
            }
        }
    }
}
