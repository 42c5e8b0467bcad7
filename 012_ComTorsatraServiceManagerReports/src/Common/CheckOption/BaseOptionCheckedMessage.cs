/*
 * Holds one read-only checked flag; the protected constructor means only derived message types can
 * be created.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    internal class BaseOptionCheckedMessage
    {
        protected BaseOptionCheckedMessage(bool optionChecked)
        {
            OptionChecked = optionChecked;
        }

        public bool OptionChecked { get; }
    }
}
