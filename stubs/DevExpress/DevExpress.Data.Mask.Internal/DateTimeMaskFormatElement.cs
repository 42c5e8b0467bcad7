// Stand-in for the DevExpress type DevExpress.Data.Mask.Internal.DateTimeMaskFormatElement (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>One element of a date-time mask: a field or a literal.</summary>
    public abstract class DateTimeMaskFormatElement
    {
        public abstract DateTimePart DateTimePart { get; }
    }
}
