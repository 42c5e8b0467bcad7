namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    /// <summary>
    /// Formatting kind of a text fragment; Gray and Small change look, not content.
    /// </summary>
    public enum TextSourceType
    {
        Date,

        Text,

        UserLink,

        StrikeThrough,

        Bold,

        Decimal,
        
        Integer,

        WalletAmount,

        CurrencyAmount,

        PocketAmount,

        /// <summary>
        /// Used to display text in gray color.
        /// </summary>
        Gray,
        
        /// <summary>
        /// Used to make text slightly smaller.
        /// </summary>
        Small
    }
}
