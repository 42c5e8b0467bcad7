/*
 * Edits the three table-count limits of a poker table group. SetSettings loads them, Save copies
 * them back, and SetDefault sets both minimums to 1. ValidateProperty reports errors for whichever
 * single property is being validated.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Creation
{
    internal class CreationViewModel : BasePokerTableGroupViewModel
    {
        private int minOpenTables;
        private int maxOpenTables;
        private int minAvailableTables;

        public int MinOpenTables
        {
            get => this.minOpenTables;
            set => this.SetPropertyValue(ref this.minOpenTables, value);
        }

        public int MaxOpenTables
        {
            get => this.maxOpenTables;
            set => this.SetPropertyValue(ref this.maxOpenTables, value);
        }

        public int MinAvailableTables
        {
            get => this.minAvailableTables;
            set => this.SetPropertyValue(ref this.minAvailableTables, value);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            this.MinOpenTables = pokerTableGroupSetting.MinOpenTables;
            this.MaxOpenTables = pokerTableGroupSetting.MaxOpenTables;
            this.MinAvailableTables = pokerTableGroupSetting.MinAvailableTables;
        }

        public override void SetDefault()
        {
            // MaxOpenTables is not touched, so on a fresh instance it stays 0, which the max check
            // below lets through.
            this.MinOpenTables = 1;
            this.MinAvailableTables = 1;
        }

        public override void SetViewMode()
        {
            // Only marks this view model read-only; no edit-mode override exists here.
            this.IsReadOnly = true;
        }

        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            pokerTableGroupSetting.MinOpenTables = this.MinOpenTables;
            pokerTableGroupSetting.MaxOpenTables = this.MaxOpenTables;
            pokerTableGroupSetting.MinAvailableTables = this.MinAvailableTables;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only zero is rejected, so negative values pass this check.
            if (propertyName == nameof(MinOpenTables) && this.MinOpenTables == 0)
            {
                yield return new ValidationError("Value must be positive");
            }

            // Max is compared with the current Min only when Max itself is validated, and a Max of
            // 0 skips the check: Min 5, Max 3 gives the error; Min 5, Max 5 or Max 0 gives none.
            if (propertyName == nameof(MaxOpenTables) && this.MaxOpenTables > 0 &&
                this.MaxOpenTables < this.MinOpenTables)
            {
                yield return new ValidationError("Max number of tables must be greater than or equal min value");
            }

            // Same zero-only rule as MinOpenTables.
            if (propertyName == nameof(MinAvailableTables) && this.MinAvailableTables == 0)
            {
                yield return new ValidationError("Value must be positive");
            }
        }
    }
}
