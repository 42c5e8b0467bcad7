namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems
{
    /// <summary>
    /// Some "tool" with separator.
    /// </summary>
    public class SeparatorToolItemViewModel : BaseToolItemViewModel
    {
        /// <summary>
        /// Carries no state; the template selector draws it as a separator.
        /// </summary>
        public SeparatorToolItemViewModel()
        {

        }
    }
}
