/*
 * Opens the play limit management window. Each Call creates a PlayLimitService for the stored
 * server and a ManagePlayLimitViewModel, then shows the window. The first overload passes the
 * limit id and clone flag. The second omits the clone flag and subscribes caller callbacks to the
 * Saved and Closed events. The server-only constructor leaves the id at its default, as the tree
 * action uses it.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class ManagePlayLimitsActionLogic
{
    private readonly BLBaseGUID playLimitId;
    private readonly bool clone;
    private readonly IServer server;

    public ManagePlayLimitsActionLogic(IServer server)
    {
        this.server = server;
    }

    public ManagePlayLimitsActionLogic(BLBaseGUID playLimitId, IServer server, bool clone = false)
        : this(server)
    {
        this.playLimitId = playLimitId;
        this.clone = clone;
    }

    public void Call()
    {
        var service = new PlayLimitService(server);
        var window = new ManagePlayLimitWindow(new ManagePlayLimitViewModel(playLimitId, clone, service));
        window.Show();
    }

    public void Call(Action<bool> onSave, Action onCancel)
    {
        var service = new PlayLimitService(server);
        // The clone flag is not passed in this overload.
        var viewModel = new ManagePlayLimitViewModel(playLimitId, service);

        // Subscribed before Show so that events from the shown window reach the callbacks.
        viewModel.Saved += onSave;
        viewModel.Closed += onCancel;

        var window = new ManagePlayLimitWindow(viewModel);
        window.Show();
    }
}
