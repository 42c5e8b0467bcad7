/*
 * Request payload for saving appearance settings. It gathers all face-specific settings plus the
 * default settings into one transport array.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal class BLSetGameClientAppearanceSetttingsArgs: ITransportable<TSetGameClientAppearanceSetttingsArgs>
{
    private readonly ICollection<BLGameClientAppearance> settings;

    public BLSetGameClientAppearanceSetttingsArgs(BLGameClientAppearance defaultSettings,
        ICollection<BLGameClientAppearance> faceSettings)
    {
        // Example: two face settings give a three-element list with the default last. The list is
        // new, so later changes to the passed collection don't alter it.
        settings = new List<BLGameClientAppearance>(faceSettings) { defaultSettings };
    }

    public TSetGameClientAppearanceSetttingsArgs CreateTransport()
    {
        return new TSetGameClientAppearanceSetttingsArgs
        {
            settings = TLConverter.PrepareBizObjectListToTransportArray<TGameClientAppearance, BLGameClientAppearance>(settings)
        };
    }

}
