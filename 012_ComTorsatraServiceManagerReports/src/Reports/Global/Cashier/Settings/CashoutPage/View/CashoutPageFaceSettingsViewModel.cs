/*
 * Edit-time view model for the cashout page settings of one face. The constructor splits a
 * CashoutPageSettings into child view models: a payment method list, four verification field rows
 * and five text blocks. GetCashoutPageSettings writes the edited values back into that same object
 * and returns it, rather than making a copy. UpdatePaymentMethod passes payment system rows to the
 * list, marking each one by whether its Cashouts contains this face.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage.View
{
  internal class CashoutPageFaceSettingsViewModel : BaseViewModel
  {
    /// <summary>
    /// This is the same instance that GetCashoutPageSettings fills and returns. The parameterless
    /// constructor leaves it and every child view model null.
    /// </summary>
    private readonly CashoutPageSettings settings;

    private bool isCommentVisible;

    public CashoutPageFaceSettingsViewModel()
    {
    }

    public CashoutPageFaceSettingsViewModel( CashoutPageSettings settings,
                                             PaymentSystemSettingsService paymentSystemSettingsService,
                                             SessionContext context )
    {
      this.settings = settings;
      this.Face = settings.Face;
      this.PaymentMethodListViewModel =
        new PaymentMethodListViewModel( settings.PaymentMethods, paymentSystemSettingsService, context );
      // Each field row receives whether the check is enabled in the registration settings and
      // whether the page currently requires it. RequiredVerification must be non-null at this
      // point.
      DataVerification enabledVerification = settings.EnabledVerification;
      DataVerification requiredVerification = settings.RequiredVerification;
      this.SsnViewModel = new FieldViewModel( "SSN", enabledVerification.Ssn, requiredVerification.Ssn );
      this.AddressViewModel = new FieldViewModel( "Address", enabledVerification.Address, requiredVerification.Address );
      this.PhoneViewModel = new FieldViewModel( "Phone", enabledVerification.Phone, requiredVerification.Phone );
      this.EmailViewModel = new FieldViewModel( "Email", enabledVerification.Email, requiredVerification.Email );
      this.IsCommentVisible = settings.IsCommentVisible;
      // Each text block gets its own view model, and GetCashoutPageSettings rebuilds that block
      // from it.
      this.PromptToVerityDataText = new TextBlockViewModel( settings.PromptToVerifyData, context );
      this.IntroText = new TextBlockViewModel( settings.IntroText, context );
      this.TextAboveButton = new TextBlockViewModel( settings.TextAboveButton, context );
      this.BottomText = new TextBlockViewModel( settings.BottomText, context );
      this.PopupMessage = new TextBlockViewModel( settings.PopupMessage, context );
    }

    public string Face { get; }

    public PaymentMethodListViewModel PaymentMethodListViewModel { get; }

    public FieldViewModel SsnViewModel { get; }

    public FieldViewModel AddressViewModel { get; }

    public FieldViewModel PhoneViewModel { get; }

    public FieldViewModel EmailViewModel { get; }

    public TextBlockViewModel PromptToVerityDataText { get; }

    public bool IsCommentVisible
    {
      get => this.isCommentVisible;
      set => this.SetPropertyValue( ref this.isCommentVisible, value, nameof( IsCommentVisible ) );
    }

    public TextBlockViewModel IntroText { get; }

    public TextBlockViewModel TextAboveButton { get; }

    public TextBlockViewModel BottomText { get; }

    public TextBlockViewModel PopupMessage { get; }

    /// <summary>
    /// Example: a row whose Cashouts contains this face is passed with true. A row whose Cashouts
    /// is null is passed with false instead of throwing.
    /// </summary>
    public void UpdatePaymentMethod(
      IEnumerable<BLPaymentSystemSettingsRow> reports )
    {
      foreach ( BLPaymentSystemSettingsRow report in reports )
        this.PaymentMethodListViewModel.UpdatePaymentMethod( report, report.Cashouts != null
                                                                     && report.Cashouts.Contains( this.Face ) );
    }

    public CashoutPageSettings GetCashoutPageSettings()
    {
      // OfType keeps only PaymentSystemPaymentMethod instances and drops any other kind the list
      // returns.
      this.settings.PaymentMethods =
        this.PaymentMethodListViewModel.GetPaymentMethods().OfType<PaymentSystemPaymentMethod>().ToList();
      // Only IsRequired is read back from the rows, and EnabledVerification stays as loaded. The
      // arguments follow the constructor's Address, Email, Phone, SSN order, not the order in
      // which the rows were created.
      this.settings.RequiredVerification = new DataVerification( this.AddressViewModel.IsRequired,
                                                                 this.EmailViewModel.IsRequired,
                                                                 this.PhoneViewModel.IsRequired,
                                                                 this.SsnViewModel.IsRequired );
      // Values are copied at call time, so edits reach the settings object only when this method
      // runs.
      this.settings.IsCommentVisible = this.IsCommentVisible;
      this.settings.PromptToVerifyData = this.PromptToVerityDataText.GetTextBlock();
      this.settings.IntroText = this.IntroText.GetTextBlock();
      this.settings.TextAboveButton = this.TextAboveButton.GetTextBlock();
      this.settings.BottomText = this.BottomText.GetTextBlock();
      this.settings.PopupMessage = this.PopupMessage.GetTextBlock();
      return this.settings;
    }
  }
}
