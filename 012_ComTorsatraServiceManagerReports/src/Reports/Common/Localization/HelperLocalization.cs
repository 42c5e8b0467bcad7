namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization
{
    /// <summary>
    /// Texts the prize-distribution view names through x:Static.
    /// </summary>
    public static class HelperLocalization
    {
        public const string PlaceLocalizationFormat = "Place {0}";
        public const string VariablePrize = "Variable prize";
        public const string ResetPrizesDistribution = "Reset prizes distribution";
    }
}
