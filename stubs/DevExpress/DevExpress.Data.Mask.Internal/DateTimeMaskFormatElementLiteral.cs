// Stand-in for the DevExpress type DevExpress.Data.Mask.Internal.DateTimeMaskFormatElementLiteral (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Mask.Internal
{
    /// <summary>Literal text of a date-time mask.</summary>
    public class DateTimeMaskFormatElementLiteral : DateTimeMaskFormatElement
    {
        public DateTimeMaskFormatElementLiteral(string literal)
        {
            Literal = literal;
        }

        public string Literal { get; }

        public override DateTimePart DateTimePart => DateTimePart.None;
    }
}
