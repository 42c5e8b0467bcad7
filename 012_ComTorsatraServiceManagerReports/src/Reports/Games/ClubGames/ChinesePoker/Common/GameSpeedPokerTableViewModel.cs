/*
 * Shared base for table-group speed view models. It holds the initial and additional time bank as
 * whole seconds for editing and maps them to and from the TimeSpan fields of a table group
 * setting. Subclasses add their own timeouts and call these SetSettings and Save overrides before
 * handling their own fields.
 */
using System.ComponentModel.DataAnnotations;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    internal abstract class GameSpeedPokerTableViewModel : BasePokerTableGroupViewModel
    {
        private int additionalTimeBankInSeconds;

        private int timeBankInSeconds;

        [Range(0, 999, ErrorMessage = "Time bank must be greater than 0")]
        public int TimeBankInSeconds
        {
            get => timeBankInSeconds;
            set => SetPropertyValue(ref timeBankInSeconds, value);
        }


        [Range(0, 999, ErrorMessage = "Time bank auto-increment must be greater than 0")]
        public int AdditionalTimeBankInSeconds
        {
            get => additionalTimeBankInSeconds;
            set => SetPropertyValue(ref additionalTimeBankInSeconds, value);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableSetting)
        {
            // Casting TotalSeconds drops any fraction, so a 90.7-second bank loads as 90.
            TimeBankInSeconds = (int) pokerTableSetting.InitialTimeBank.TotalSeconds;
            AdditionalTimeBankInSeconds = (int) pokerTableSetting.AdditionalTimeBank.TotalSeconds;
        }

        public override void Save(PokerTableGroupSetting pokerTableSetting)
        {
            // Pairs with SetSettings: 120 seconds is saved as a two-minute TimeSpan and reads back
            // as 120.
            pokerTableSetting.InitialTimeBank = new System.TimeSpan(0, 0, TimeBankInSeconds);
            pokerTableSetting.AdditionalTimeBank = new System.TimeSpan(0, 0, AdditionalTimeBankInSeconds);
        }
    }
}
