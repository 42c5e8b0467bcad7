/*
 * Asks the server asynchronously for a leaderboard's extended lottery info. When the reply
 * arrives, it opens the first returned object, or shows an error message if loading failed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;

internal class ViewLotteryActionLogic
{
    private readonly IServer server;
    private readonly BLBaseGUID leaderboardId;

    public ViewLotteryActionLogic(BLBaseGUID leaderboardId, IServer server)
    {
        this.server = server;
        this.leaderboardId = leaderboardId;
    }

    public void Call()
    {
        SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_EXTENDED_LOTTERY_INFO, server, new object[1] { leaderboardId }, typeof(ExtendedLotteryInfo), LoadingCompleted);
    }

    /// <summary>
    /// This is the callback for the AsyncCall made in Call; IsLoaded decides between opening the
    /// result and reporting the failure.
    /// </summary>
    private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
        if (eventArgs.IsLoaded)
        {
            // Only the first returned object is opened; any others in the reply are ignored.
            ExtendedLotteryInfo firstElement = CollectionUtils.GetFirstElement<ExtendedLotteryInfo>(eventArgs.Objects);
            OpenObjectManager.Instance.OpenObjectAsync(firstElement, true);
        }
        else
        {
            MessageHelper.ShowErrorMessage(Resources.CANT_LOAD_EXTENDED_LOTTERY_INFO);
        }
    }
}
