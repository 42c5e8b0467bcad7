/*
 * Holds the cashout page configuration of one face. The constructor rejects a null or empty id, a
 * null or empty face and a null enabled-verification set, and those three values cannot be changed
 * afterwards. Payment methods, required verification, the comment flag and the text blocks are
 * settable and stay null until assigned. The transport converter assigns them on load, and the
 * face view model assigns them again before saving.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  public class CashoutPageSettings : Entity
  {
    public CashoutPageSettings( BLBaseGUID id, string face, DataVerification registrationSettingsVerification )
      : base( id )
    {
      if ( id == null )
        throw new ArgumentNullException( nameof( id ) );
      if ( id.IsEmpty )
        throw new ArgumentOutOfRangeException( nameof( id ), "id is empty" );
      if ( string.IsNullOrEmpty( face ) )
        throw new ArgumentOutOfRangeException( nameof( face ), "face is null or empty" );
      this.Face = face;
      this.EnabledVerification = registrationSettingsVerification ??
                                 throw new ArgumentNullException( nameof( registrationSettingsVerification ) );
    }

    public string Face { get; }

    /// <summary>
    /// The transport converter assigns an empty list when the transport has no payment methods.
    /// </summary>
    public ICollection<Page.PaymentSystemPaymentMethod> PaymentMethods { get; set; }

    public DataVerification RequiredVerification { get; set; }

    public DataVerification EnabledVerification { get; }

    public Page.TextBlock PromptToVerifyData { get; set; }

    public bool IsCommentVisible { get; set; }

    public Page.TextBlock IntroText { get; set; }

    public Page.TextBlock TextAboveButton { get; set; }

    public Page.TextBlock BottomText { get; set; }

    public Page.TextBlock PopupMessage { get; set; }
  }
}
