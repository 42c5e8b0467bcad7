/*
 * Drives the creation of prepaid cards through a CreatePrepaidCardsBean shared with
 * PrepaidCardsForm. Call fills the bean with defaults from BLCreatePrepaidCardsArgs and the
 * session's prepaid card config, shows the form, then asks the server for the currencies of the
 * prepaid card payment system. CurrencyLoadingCompleted fills the currency items and signals
 * UpdateGUIAfterLoading. When the bean's CreateCards delegate is invoked, CreateCards copies the
 * bean's input into the same args object and sends the create request.
 * PrepaidCardsCreationFinished then shows a series conflict or stores the export file content, and
 * signals UpdateGUIAfterPrepaidCardsCreation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //---------------------------------------------------------------------- 
  internal class CreatePrepaidCardsActionLogic
  {
    private readonly IServer server;
    private readonly CreatePrepaidCardsBean bean;
    private readonly string caption;
    private readonly BLCreatePrepaidCardsArgs createPrepaidCardsArgs;

    /// <summary>
    /// ERROR_MESSAGE_BEGIN is joined with one of the two endings and then formatted with the
    /// series, the nominal and the expiration date; the ending without a date has no {2}, so the
    /// date argument has no effect there.
    /// </summary>
    private const string ERROR_MESSAGE_BEGIN = "You cannot create new cards in existing series with different nominal or expiration date.\n";
    private const string ERROR_MESSAGE_END_WITH_DATE = "Existing series {0} has nominal {1} and expiration date {2}.";
    private const string ERROR_MESSAGE_END_WITHOUT_DATE = "Existing series {0} has nominal {1} and no expiration date.";

    /// <summary>
    /// The year range is [MinYear, MinYear + 100]; for a default year Y the form gets MaxYear = Y +
    /// 100.
    /// </summary>
    private const int AVAILABLE_YEARS_INTERVAL = 100;

    //---------------------------------------------------------------------- 
    public CreatePrepaidCardsActionLogic(IServer server, string caption)
    {
      this.server = server;
      // Wiring the bean's CreateCards delegate to the private method is how input collected on the
      // form reaches the server request.
      bean = new CreatePrepaidCardsBean { CreateCards = CreateCards };
      this.caption = caption;
      // One args object serves the whole workflow: Call reads its defaults, and each CreateCards
      // call overwrites its fields and sends it again.
      createPrepaidCardsArgs = new BLCreatePrepaidCardsArgs(server);
    } // CreatePrepaidCardsActionLogic

    //---------------------------------------------------------------------- 
    public void Call()
    {
      bean.Quantity = createPrepaidCardsArgs.Quantity;
      bean.Year = createPrepaidCardsArgs.Year;
      bean.EmptyExpirationDate = createPrepaidCardsArgs.EmptyExpirationDate;

      BLPrepaidCardsConfig prepaidCardsConfig = SessionDataCache.Instance[server].PrepaidCardsConfig;
      if (prepaidCardsConfig == null)
      {
        // The exception is thrown before the form is created, so nothing is shown when the config
        // is missing.
        throw new TorsatraException("Can't load prepaid cards config from server");
      } // if
      bean.MaxCardsInTransaction = prepaidCardsConfig.MaxCardsInTransaction;
      bean.SeriesMask = prepaidCardsConfig.SeriesMaskData;

      // The default year from the args is also the lowest year allowed.
      bean.MinYear = createPrepaidCardsArgs.Year;
      bean.MaxYear = bean.MinYear + AVAILABLE_YEARS_INTERVAL;

      IDictionary<BLBaseGUID, string> months = AllDictionaries.Instance.GetDictionary("DYID_MONTHS", server);
      bean.Months = ComboHelper.CreateComboDictionaryItems(months);

      Control prepaidCardsForm = new PrepaidCardsForm(bean);
      prepaidCardsForm.Text = caption;
      // Show does not block, so Call returns right away and the currency list is filled in later
      // by the callback.
      prepaidCardsForm.Show();

      // The prepaid card payment system's GUID selects which currencies the server returns; the
      // reply goes to CurrencyLoadingCompleted.
      SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CURRENCIES_FOR_PAYMENT_SYSTEM, server,
        TLConverter.PrepareGuid(SessionDataCache.Instance[server].Constants.Paymentsystem.PrepaidCard),
        CurrencyLoadingCompleted);
    } // Call

    //---------------------------------------------------------------------- 
    private void CurrencyLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
    {
      if (eventArgs.IsLoaded)
      {
        BLSessionData sessionData = SessionDataCache.Instance[server];
        CurrencyCode defaultCurrencyCode = sessionData.Options.DefaultCurrencyCode;
        IReadOnlyDictionary<CurrencyCode, string> currencyNames = sessionData.CurrencyNames;
        // The reply must hold exactly one CurrencyCodeListTransportConverter, since Single throws
        // on none or several, and each returned code must have a name in currencyNames.
        IDictionary<CurrencyCode, string> currencies =
          eventArgs.Objects.Cast<CurrencyCodeListTransportConverter>().Single().Value.ToDictionary(
            code => code, code => currencyNames[code]);
        // If the default currency is missing, the exception leaves bean.Currencies unset and
        // UpdateGUIAfterLoading is never called.
        if (!currencies.ContainsKey(defaultCurrencyCode))
        {
          throw new TorsatraException("Default currency for prepaid card payment system not found");
        } // if        
        bean.Currencies = ComboHelper.CreateComboDictionaryItems(currencies);
      } // if

      // The form is told the outcome whether or not loading succeeded; the null check covers the
      // case where no handler was set.
      bean.UpdateGUIAfterLoading?.Invoke(eventArgs.IsLoaded);
    } // CurrencyLoadingCompleted

    //---------------------------------------------------------------------- 
    private void CreateCards()
    {
      // Zero and negative prices are rejected before any field of the args is changed.
      if (bean.Price <= decimal.Zero)
      {
        throw new InvalidUserInputDataException("Price must be positive");
      } // if

      CurrencyCode currencyCode = ComboHelper.GetComboDictionaryItemKey(bean.Currencies);
      BLBaseGUID monthGUID = ComboHelper.GetComboDictionaryItemKey(bean.Months);

      createPrepaidCardsArgs.SetCurrencyCode(currencyCode);
      // Export is requested only when a file path was chosen, and the server then returns the file
      // content with the result.
      createPrepaidCardsArgs.SetExportToFile(bean.FilePath != null);
      createPrepaidCardsArgs.SetNominalPrice(new Money(bean.Price, null, false));
      createPrepaidCardsArgs.SetSeries(bean.Series);
      createPrepaidCardsArgs.EmptyExpirationDate = bean.EmptyExpirationDate;
      createPrepaidCardsArgs.Quantity = bean.Quantity;
      createPrepaidCardsArgs.Year = bean.Year;
      // The month is passed as the GUID of the item selected in the months combo.
      createPrepaidCardsArgs.Month.Selected = monthGUID;

      SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_PREPAID_CARDS, server,
        createPrepaidCardsArgs.CreateTransport(), PrepaidCardsCreationFinished);
    } // CreateCards

    //---------------------------------------------------------------------- 
    private void PrepaidCardsCreationFinished(object sender, AsyncCallEventArgs eventArgs)
    {
      bool isLoaded = eventArgs.IsLoaded;
      if (isLoaded)
      {
        // Success false means the series already exists with another nominal or expiration date,
        // and the result carries that series' values.
        BLCreatePrepaidCardsResult result = ((IEnumerable)eventArgs.Objects).GetFirstElement<BLCreatePrepaidCardsResult>();
        isLoaded = result.Success;
        if (!isLoaded)
        {
          // The date is formatted as MM/yyyy in local time even when it is DateTime.MinValue; in
          // that case the ending without a date is used, so the formatted value is not shown.
          string expirationDate =
            TimeZoneManager.Instance.GetLocal(result.ExpirationDate).ToString("MM/yyyy");
          MessageHelper.ShowErrorMessage(string.Format(
            string.Concat(ERROR_MESSAGE_BEGIN,
              result.ExpirationDate == DateTime.MinValue ? ERROR_MESSAGE_END_WITHOUT_DATE : ERROR_MESSAGE_END_WITH_DATE),
            result.Series, result.NominalPrice, expirationDate));
        }
        else
        {
          if (bean.FilePath != null)
          {
            var fileContent = result.FileContent;
            // FileContent is set only when a path was chosen; this class never writes it to disk.
            bean.FileContent = fileContent.Content;
          }
        } // else
      } // if

      // The handler gets false both for a failed call and for a series conflict, and true only
      // when the server reports success.
      bean.UpdateGUIAfterPrepaidCardsCreation?.Invoke(isLoaded);
    } // PrepaidCardsCreationFinished
  } // CreatePrepaidCardsActionLogic
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
