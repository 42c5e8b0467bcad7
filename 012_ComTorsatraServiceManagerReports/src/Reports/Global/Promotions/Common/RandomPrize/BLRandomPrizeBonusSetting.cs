/*
 * Business-side random-prize setting with a name, localized names and a list of options. Each
 * option carries a bonus and a probability, and a bonus may itself be a random prize, which forms
 * a tree. The setting converts to and from transport and clones deeply. ChooseOptions marks one
 * path through the tree, and RemoveUnabailableOptions prunes options whose bonus type is not
 * allowed.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    internal class BLRandomPrizeBonusSetting : BLBaseBonusSetting
    {
        public BLRandomPrizeBonusSetting(BLBaseGUID randomPrize)
            : base(randomPrize)
        {
            // A new setting starts with empty names and options, and Name stays null.
            Names = new Dictionary<LanguageCode, string>();
            Options = new List<BLRandomPrizeOption>();
        }

        public BLRandomPrizeBonusSetting(TRandomPrizeBonusSetting bonusSetting, IServer server)
            : base(bonusSetting)
        {
            Name = bonusSetting.name;
            Names = TLConverter.GetLocalizedStrings(bonusSetting.names);
            Options = bonusSetting.options.Select(option => { return new BLRandomPrizeOption(option, server); }).ToList();
        }

        private BLRandomPrizeBonusSetting(BLRandomPrizeBonusSetting other)
            : base(other)
        {
            Name = other.Name;
            Names = new Dictionary<LanguageCode, string>(other.Names);
            // Clones each option, which in turn clones its bonus, so the copy shares no option
            // objects with the original.
            Options = other.Options.Select(option => option.Clone()).ToList();
        }

        public string Name { get; set; }
        public IDictionary<LanguageCode, string> Names { get; set; }
        public IList<BLRandomPrizeOption> Options { get; set; }

        public override bool HasExpiredSettings
        {
            get
            {
                // Nested random prizes apply this same rule, so an expired setting anywhere in the
                // tree marks the whole setting as expired. Options with a null bonus are skipped.
                return
                    base.HasExpiredSettings ||
                    Options.Any(option => option.Bonus is { HasExpiredSettings: true });
            }
        }

        protected override TAbstractBonusSetting CreateBonusSettingTransport()
        {
            return new TRandomPrizeBonusSetting
            {
                name = Name,
                names = TLConverter.PrepareLocalizedStrings(Names),
                options = Options.Select(option => option.CreateTransport()).ToArray()
            };
        }

        public override BLBaseBonusSetting Clone()
        {
            return new BLRandomPrizeBonusSetting(this);
        }

        /// <summary>
        /// Each index picks one option at the current level: that option is marked chosen, and its
        /// siblings are marked not chosen together with their descendants. The walk then descends
        /// into the chosen option's nested list. For [1, 0], top-level option 1 is chosen, and then
        /// option 0 inside it. Every index but the last must point at a nested random prize, and
        /// each index must be in range.
        /// </summary>
        public void ChooseOptions(IEnumerable<int> choosenOptionIndexes)
        {
            IList<BLRandomPrizeOption> options = Options;
            foreach (int optionIndex in choosenOptionIndexes)
            {
                for (int index = 0; index < options.Count; index++)
                {
                    options[index].SetChoosen(index == optionIndex);
                }
                options = options[optionIndex].Options;
            }
        }

        public void RemoveUnabailableOptions(ICollection<BLBaseGUID> availableBonusTypes)
        {
            // Walks backwards so RemoveAt never shifts an option that has not been visited yet.
            for (int index = Options.Count - 1; index >= 0; index--)
            {
                BLRandomPrizeOption option = Options[index];
                if (option.Bonus == null)
                {
                    // Options without a bonus are kept.
                    continue;
                }
                if (!availableBonusTypes.Contains(option.Bonus.BonusType))
                {
                    Options.RemoveAt(index);
                    continue;
                }
                // A nested random prize is pruned first and dropped if none of its options remain.
                // If both of its options are unavailable, it ends empty and is removed from this
                // list.
                if (option.Bonus is BLRandomPrizeBonusSetting randomPrize)
                {
                    randomPrize.RemoveUnabailableOptions(availableBonusTypes);
                    if (randomPrize.Options.Count == 0)
                    {
                        Options.RemoveAt(index);
                    }
                }
            }
        }
    }
}
