/*
 * Extends the base game parameters wizard with additional game table settings, reading them from
 * the transport on load and writing them back only when they are present.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLGameParametersWizard : BLBaseGameParametersWizard
  {
    private readonly BLAdditionalGameSettings additionalGameSettings;

    public BLGameParametersWizard(TGameParametersWizard transport, IServer server)
      : base(transport, server)
    {
      this.additionalGameSettings = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetAdditionalGameSettings(transport.additionalGameTableSettings);
    }

    public BLAdditionalGameSettings AdditionalGameSettings => this.additionalGameSettings;

    /// <summary>
    /// InitTransport fills the base wizard fields into the new object before the additional
    /// settings are attached; when there are none, the transport field is left unassigned.
    /// </summary>
    protected override TAbstractGameParametersWizard ConverToTransport()
    {
      TGameParametersWizard abstractTransport = new TGameParametersWizard();
      this.InitTransport(abstractTransport);
      if (this.additionalGameSettings != null)
        abstractTransport.additionalGameTableSettings = this.additionalGameSettings.CreateTransport();
      return abstractTransport;
    }
  }
}
