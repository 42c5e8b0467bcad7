/*
 * Converts cashout page settings between the transport type and the CashoutPageSettings model in
 * both directions. The constructor reads a TCashoutPageSettings into Value, turning payment
 * methods, both verification sets and five text blocks into model objects. ConvertToTransport
 * builds the reverse object for saving. Saving writes back less than loading reads: the
 * enabled-verification set, each method's logo and enabledOnServer flag, and the prompt's enabled
 * state are not sent. The prompt text block is always loaded as enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.Transport
{
  public class CashoutPageSettingsTransportConverter
  {
    public CashoutPageSettingsTransportConverter( TCashoutPageSettings transport, IServer server )
    {
      // CashoutPageSettings throws if this id is null or empty, or if the face is null or empty.
      BLBaseGUID id = TLConverterBase.GetBaseGUID( transport.guid );
      DataVerification dataVerification = TransportConverter.Create( transport.regSettingsDataVerification );
      // The object initializer runs after the constructor's checks, so the settable members are
      // assigned only to a validated object.
      this.Value = new CashoutPageSettings( id, transport.face, dataVerification )
      {
        PaymentMethods = CashoutPageSettingsTransportConverter.Create(
                            transport.paymentMethods ).ToList(),
        RequiredVerification = TransportConverter.Create( transport.dataVerification ),
        PromptToVerifyData = Page.TransportConverter.Create( transport.promptToVerifyData, true ),
        IsCommentVisible = transport.showComment,
        IntroText = Page.TransportConverter.Create( transport.introText, transport.introTextEnabled ),
        TextAboveButton =
                            Page.TransportConverter.Create( transport.textAboveCashoutButton,
                                                            transport.textAboveCashoutButtonEnabled ),
        BottomText = Page.TransportConverter.Create( transport.bottomText, transport.bottomTextEnabled ),
        PopupMessage = Page.TransportConverter.Create( transport.openingPopupMessage,
                                                       transport.openingPopupMessageEnabled )
      };
    }

    public CashoutPageSettings Value { get; }

    private static IEnumerable<PaymentSystemPaymentMethod> Create(
      IEnumerable<TPaymentSystemCashoutPagePaymentMethod> transport )
    {
      // A null transport array becomes an empty sequence. After loading, PaymentMethods is
      // therefore never null, and ConvertToTransport can iterate it.
      return transport != null
               ? transport.Select( t => CashoutPageSettingsTransportConverter.Create( t ) )
               : Enumerable.Empty<PaymentSystemPaymentMethod>();
    }

    /// <summary>
    /// Reads the guid, logo, enabledOnServer and show fields, where show becomes IsShown.
    /// </summary>
    private static PaymentSystemPaymentMethod Create( TPaymentSystemCashoutPagePaymentMethod transport ) =>
      new PaymentSystemPaymentMethod( TLConverterBase.GetBaseGUID( transport.guid ), transport.logo,
                                      transport.enabledOnServer )
      {
        IsShown = transport.show
      };

    /// <summary>
    /// Only the id and IsShown are written back for each method.
    /// </summary>
    private static TPaymentSystemCashoutPagePaymentMethod ConvertToTransport(
      PaymentSystemPaymentMethod method ) =>
      new TPaymentSystemCashoutPagePaymentMethod()
      {
        guid = TLConverter.PrepareGuid( method.Id ),
               show = method.IsShown
      };

    /// <summary>
    /// Each text block contributes its IsEnabled flag and its localized texts, except the prompt,
    /// which sends only its texts. Every member dereferenced here must be non-null.
    /// </summary>
    public static TCashoutPageSettings ConvertToTransport( CashoutPageSettings settings )
    {
      return new TCashoutPageSettings()
      {
        guid = ( TLConverter.PrepareGuid( settings.Id ) ),
        face = settings.Face,
        paymentMethods =
          settings.PaymentMethods.Select( CashoutPageSettingsTransportConverter.ConvertToTransport ).ToArray(),
        dataVerification = TransportConverter.ConvertToTransport( settings.RequiredVerification ),
        showComment = settings.IsCommentVisible,
        promptToVerifyData = TLConverter.PrepareLocalizedStrings( settings.PromptToVerifyData.LocalizedTexts ),
        introTextEnabled = settings.IntroText.IsEnabled,
        introText = TLConverter.PrepareLocalizedStrings( settings.IntroText.LocalizedTexts ),
        textAboveCashoutButtonEnabled = settings.TextAboveButton.IsEnabled,
        textAboveCashoutButton = TLConverter.PrepareLocalizedStrings( settings.TextAboveButton.LocalizedTexts ),
        bottomTextEnabled = settings.BottomText.IsEnabled,
        bottomText = TLConverter.PrepareLocalizedStrings( settings.BottomText.LocalizedTexts ),
        openingPopupMessageEnabled = settings.PopupMessage.IsEnabled,
        openingPopupMessage = TLConverter.PrepareLocalizedStrings( settings.PopupMessage.LocalizedTexts )
      };
    }
  }
}
