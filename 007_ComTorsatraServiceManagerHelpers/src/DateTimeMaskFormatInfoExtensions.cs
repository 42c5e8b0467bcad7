using DevExpress.Data.Mask.Internal;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Provides a set of methods for <see cref="DateTimeMaskFormatInfo"/>.
    /// </summary>
    public static class DateTimeMaskFormatInfoExtensions
    {
        /// <summary>
        /// Extracts DateTime elements, which format contains time parts.
        /// </summary>
        /// <param name="formatInfo"> <see cref="DateTimeMaskFormatInfo"/> object.</param>
        /// <returns>Time DateTime elements.</returns>
        public static string ExtractTimePart(this DateTimeMaskFormatInfo formatInfo)
        {
            // Starts empty, so a format with no time elements yields an empty string.
            var timeElements = string.Empty;
            foreach (var formatElement in formatInfo)
            {
                if (formatElement.DateTimePart == DateTimePart.Time)
                {
                    // Only time elements that carry a mask are used. Their masks are joined in
                    // format order with nothing between them.
                    if (formatElement is DateTimeMaskFormatElementFormattableByMask formatElementWithMask)
                    {
                        timeElements += formatElementWithMask.Mask;
                    }
                }
            }
            return timeElements;
        }
    }
}
