namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation
{
    /// <summary>
    /// Immutable pair of a phone and its confirmation; a null confirmation means the state is not
    /// shown (SMS notification is off).
    /// </summary>
    public class PhoneWithConfirmation
    {
        public PhoneWithConfirmation(string phone, bool? isConfirmed = null)
        {
            Phone = phone;
            IsConfirmed = isConfirmed;
        }

        public string Phone { get; }
        public bool? IsConfirmed { get; }
    }
}
