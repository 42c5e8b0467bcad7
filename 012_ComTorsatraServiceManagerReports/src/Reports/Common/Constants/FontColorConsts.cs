/*
 * Names the HTML font colors used for tooltips and for positive and negative values.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    public static class FontColorConsts
    {
        public const string TOOLTIP_COLOR = "gray";

        public const string POSITIVE_COLOR = "green"; 

        public const string NEGATIVE_COLOR = "red"; 
    }
}
