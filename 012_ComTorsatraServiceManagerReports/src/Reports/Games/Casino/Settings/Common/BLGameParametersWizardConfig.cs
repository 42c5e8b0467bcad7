/*
 * Keeps a read-only snapshot of a game parameters wizard configuration: which parts of the game
 * setup may be edited, plus the GUI variant and the game name. Every value is copied once in the
 * constructor and exposed through getters; the class has no way to change them or to build a
 * transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  public class BLGameParametersWizardConfig
  {
    private readonly bool autocontrolEditable;
    private readonly bool comfortPlayEditable;
    private readonly bool gameMathEditable;
    private readonly BLBaseGUID guiVariantGuid;
    private readonly bool jackpotsEditable;
    private readonly bool coinValueEditable;
    private readonly string gameName;

    public BLGameParametersWizardConfig(TGameParametersWizardConfig transport)
    {
      this.autocontrolEditable = transport.autocontrolEditable;
      this.comfortPlayEditable = transport.comfortPlayEditable;
      this.gameMathEditable = transport.gameMathEditable;
      // The GUI variant is the only field that is converted, from a transport GUID to a
      // BLBaseGUID; the rest are copied as they are.
      this.guiVariantGuid = TLConverterBase.GetBaseGUID(transport.guiVariantGuid);
      this.jackpotsEditable = transport.jackpotsEditable;
      this.coinValueEditable = transport.coinValueEditable;
      this.gameName = transport.gameName;
    }

    public bool CoinValueEditable => this.coinValueEditable;

    public bool AutocontrolEditable => this.autocontrolEditable;

    public bool ComfortPlayEditable => this.comfortPlayEditable;

    public bool GameMathEditable => this.gameMathEditable;

    public BLBaseGUID GuiVariantGuid => this.guiVariantGuid;

    public bool JackpotsEditable => this.jackpotsEditable;

    public string GameName => this.gameName;
  }
}
