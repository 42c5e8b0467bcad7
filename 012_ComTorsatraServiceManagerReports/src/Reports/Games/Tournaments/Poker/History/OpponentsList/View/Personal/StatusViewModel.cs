/*
 * Builds the status label for an opponent from the model's status name table. If the player is
 * Locked or Restricted and has a reactivation date, " until " and the local time in dd.MM.yyyy
 * HH:mm format are appended. Trusted and Status are read through Info.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.UIComponents.WPF;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Personal
{
internal class StatusViewModel : BaseViewModel
{
    public StatusViewModel()
    {
    }


    public StatusViewModel(
        OpponentPlayerInfo info,
        DetailedModel model)
    {
        var publicInfo = info.Public;
        var status = publicInfo.Status;
        Text = model.PlayerStatusNames[publicInfo.Status];
        var reactivationDate =
            TimeZoneManager.Instance.GetLocal(publicInfo.ReactivationDate);
        // Info is built before the suffix is added, so its text holds only the bare status name.
        Info = new PlayerStatusInfo(info.Trusted, status, Text, reactivationDate);

        // A null reactivation date adds no suffix for any status.
        if (reactivationDate != null)
        {
            if (status == PlayerStatus.Locked
                || status == PlayerStatus.Restricted)
                Text +=
                    $" until {reactivationDate.Value:dd.MM.yyyy HH:mm}";
        }
    }


    public PlayerStatusInfo Info { get; }
    public bool Trusted => Info.Trusted;
    public PlayerStatus Status => Info.Status;
    public string Text { get; }
}}
