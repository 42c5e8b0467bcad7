/*
 * Messenger payload carrying one flag; PasswordViewModel sends true only when the option is
 * checked and individual passwords are selected.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    internal class PasswordTypeChangedMessage
    {
        public PasswordTypeChangedMessage(bool isPasswordForEachTournament)
        {
            IsPasswordForEachTournament = isPasswordForEachTournament;
        }

        public bool IsPasswordForEachTournament { get; }
    }
}
