// Stand-in for the DevExpress type DevExpress.Data.Mask.Internal.DateTimeMaskFormatElementFormattableByMask (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>A field of a date-time mask written with its own format specifier, e.g. "HH".</summary>
    public class DateTimeMaskFormatElementFormattableByMask : DateTimeMaskFormatElement
    {
        public DateTimeMaskFormatElementFormattableByMask(string mask)
        {
            Mask = mask;
        }

        public string Mask { get; }

        /// <summary>Hours, minutes, seconds, fractions and the AM/PM designator are time; the rest is date.</summary>
        public override DateTimePart DateTimePart
        {
            get
            {
                switch (Mask[0])
                {
                    case 'h':
                    case 'H':
                    case 'm':
                    case 's':
                    case 'f':
                    case 'F':
                    case 't':
                        return DateTimePart.Time;
                    default:
                        return DateTimePart.Date;
                }
            }
        }
    }
}
