/*
 * Copies one player's tournament statistics into read-only display properties. Game count and ITM
 * count fall back to 0 when missing. Buy-in, contribution, prize, net and fee are read through
 * .Value with no fallback. Hands is the only settable property; it notifies bindings and is not
 * filled from the statistics.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Tournament
{
internal class TournamentViewModel : BaseViewModel
{
    private long hands;

    public TournamentViewModel(TournamentPlayerStatistics stats)
    {
        Games = stats.GamesNumber.GetValueOrDefault();
        AvgBuyIn = stats.AvgBuyIn.Value;
        Contribution = stats.Contribution.Value;
        Prize = stats.Prize.Value;
        Net = stats.Net.Value;
        Fee = stats.Fee.Value;
        ItmNumber = stats.ItmNumber.GetValueOrDefault();
        Itm = stats.Itm;
        Roi = stats.Roi;
    }


    public long Games { get; }
    public decimal AvgBuyIn { get; }

    public long Hands
    {
        get => hands;
        set => SetPropertyValue(ref hands, value);
    }

    public decimal Contribution { get; }
    public decimal Prize { get; }
    public decimal Net { get; }
    public decimal Fee { get; }
    public long ItmNumber { get; }
    public decimal Itm { get; }
    public decimal Roi { get; }
}}
