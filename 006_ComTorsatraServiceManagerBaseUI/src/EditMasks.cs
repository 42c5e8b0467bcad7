namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Keys for edit masks. Unknown is 0, so it is also the default value of the enum.
    /// </summary>
    public enum EditMaskKeys
    {
        Unknown = 0,
        SecurePassword,
        TwoDigitsPercent,
        Chars100,
        Chars255,
        Chars256,
        Email,
        FiftyLetters,
        FilterAnyValue,
        FilterEmail,
        FilterInteger2,
        Integer9Id,
        Integer10Id,
        FilterLogin,
        FilterNickname,
        FilterObjectName,
        FilterPersonFullname,
        FilterPersonName,
        FilterPhone,
        Filter1024,
        IpFilter,
        GUID,
        ServerUrl,
        TicketNumber,
        Decimal5_2,
        Integer2,
        Integer3,
        Integer5,
        Integer9,
        Integer9Signed,
        Integer10,
        Integer16Signed,
        Address,
        CardHolderName,
        CardNumber,
        City,
        Currency,
        CurrencySigned,
        Login,
        LongInt,
        LongString,
        Memo,
        Name,
        NickName,
        Password,
        Percent,
        PersonSocialSecurityNumber,
        Phone,
        State,
        Url,
        Zipcode,
        FilterPrepaidCardNumber,
        FilterPrepaidCardSeries,
        MaskNumberOnly
    }

    /// <summary>
    /// .NET date and time format strings. A single letter such as "G", "d" or "g" is a standard
    /// pattern that follows the current culture.
    /// </summary>
    public static class DateTimeMasks
    {
        public const string MonthYear = "MMMM yyyy";
        public const string Month = "MMMM";
        public const string Year = "yyyy";
        public const string DayMonth = "dd MMM";
        public const string MonthSlashYear = "MM/yyyy";
        /// <summary>
        /// "G" is the culture's short date with long time.
        /// </summary>
        public const string FullDateTime = "G";
        public const string Date = "d";
        public const string DateHourMinute = "g";
        /// <summary>
        /// "g" is the culture's short date with short time.
        /// </summary>
        public const string DayMonthYearTime = "dd MMM yyyy HH:mm";
        public const string DayMonthTime = "dd MMM HH:mm";
        public const string WeekDayMonthYearTime = "ddd, dd MMM yyyy HH:mm";
        public const string TimeOfDay = "HH:mm:ss";
        public const string WeekDayMonthTime = "ddd, dd MMM HH:mm";
        /// <summary>
        /// Fixed day.month.year order whatever the culture, for example 05.03.2024 14:07.
        /// </summary>
        public const string StatisticsDayTime = "dd.MM.yyyy HH:mm";
        public const string StatisticsDay = "dd.MM.yyyy";
    }

    public enum SummaryType
    {
        None,
        Sum,
        Avg,
        Count
    }

    public enum ImageSizeMode
    {
        Original,
        Stretch,
        Zoom
    }

    public enum FeatureOperator
    {
        And,
        Or,
    }
}
