namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation
{
    /// <summary>
    /// Immutable pair of an email and its confirmation; a null confirmation means the state is not
    /// shown (email notification is off).
    /// </summary>
    public class EmailWithConfirmation
    {
        public EmailWithConfirmation(string email, bool? isConfirmed = null)
        {
            Email = email;
            IsConfirmed = isConfirmed;
        }

        public string Email { get; }
        public bool? IsConfirmed { get; }
    }
}
