/*
 * Text styling for one game client type: color, weight and background color strings plus a client
 * type GUID. It copies these to and from TGameClientTextFormat. The client type is converted with
 * TLConverterBase.GetBaseGUID on load and with TLConverter.PrepareGuid on save.
 */
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

internal class BLGameClientTextFormat: ITransportable<TGameClientTextFormat>
{
    public BLGameClientTextFormat()
    {
    }

    public BLGameClientTextFormat(TGameClientTextFormat transport)
    {
        Color = transport.color;
        Weight = transport.weight;
        BackgroundColor = transport.backgroundColor;
        ClientType = TLConverterBase.GetBaseGUID(transport.clientType);
    }

    public string Color
    {
        get; set;
    }

    public string Weight
    {
        get; set;
    }

    public string BackgroundColor
    {
        get; set;
    }

    public BLBaseGUID ClientType
    {
        get; set;
    }

    /// <summary>
    /// Explicit interface implementation, so callers must hold an
    /// ITransportable&lt;TGameClientTextFormat&gt; reference to get a transport.
    /// </summary>
    TGameClientTextFormat ITransportable<TGameClientTextFormat>.CreateTransport()
    {
        TGameClientTextFormat transport = new TGameClientTextFormat();
        InitTransport(transport);

        return transport;
    }

    /// <summary>
    /// Protected and separate from CreateTransport, so a derived type can fill its transport with
    /// the same four fields.
    /// </summary>
    protected void InitTransport(TGameClientTextFormat transport)
    {
        transport.color = Color;
        transport.weight = Weight;
        transport.backgroundColor = BackgroundColor;
        transport.clientType = TLConverter.PrepareGuid(ClientType);
    }

}
