/*
 * Edits a seat-count range, adding bounds checks to the base RangeViewModel validation.
 * SetMinMaxSeats stores the allowed bounds and revalidates at once. Until it is called, both
 * bounds are 0, so any nonzero value fails.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Range;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters
{
    public class SeatsRangeViewModel : RangeViewModel<int>
    {
        private int minSeats;
        private int maxSeats;

        public void SetMinMaxSeats(int minSeats, int maxSeats)
        {
            this.minSeats = minSeats;
            this.maxSeats = maxSeats;
            ValidateRange();
        }

        private ValidationError ValidateSeats(int seats)
        {
            // Bounds are inclusive: with 2 and 9, the values 2 and 9 pass, while 1 and 10 fail.
            if (seats < minSeats || seats > maxSeats)
            {
                return new ValidationError($"Seats must be between {minSeats} and {maxSeats}", false);
            }
            return null;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(From))
            {
                ValidationError error = ValidateSeats(From);
                if (error != null)
                {
                    yield return error;
                }
            }
            // To is checked only while ToEnabled is true, so an unused upper end never reports an
            // error.
            if (propertyName == nameof(To) && ToEnabled)
            {
                ValidationError error = ValidateSeats(To);
                if (error != null)
                {
                    yield return error;
                }
            }
            // The base errors follow the seat errors, so both kinds are reported for the same
            // property.
            foreach (ValidationError error in base.ValidateProperty(propertyName))
            {
                yield return error;
            }
        }
    }
}
