/*
 * Filter for the monthly spend report. It holds the reporting month, an optional minimum actual
 * spend, and upload lists of player logins and short ids. GetTransport copies these into a
 * TMonthlySpendFilter, fills the login and short-id parts from the upload data, and passes the
 * result to InitFilter. The class is marked Serializable, and the attributes on each property set
 * its caption, edit mask, feature gate and upload wording in the filter UI.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.MonthlySpend
{
   [Serializable]
   [ClassVersion("1.4")]
   [Paging]
   internal class BLMonthlySpendFilter : BLReportBaseFilter
   {
      /// <summary>
      /// Both the Date getter and setter go through this field. GetTransport reads Month and Year
      /// from it.
      /// </summary>
      private readonly YearMonthFilter yearMonthFilter;

      #region Attribute definitions

      /// <summary>
      /// Null means no minimum threshold. PrepareDecimal converts the value for the transport.
      /// </summary>
      private decimal? actualSpendFrom;

      /// <summary>
      /// The QueryFilterSelector attribute ties this field to the player-login query filter. The
      /// short-id field below is tied the same way.
      /// </summary>
      [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)] private UploadFilterData<string> playerLogin;

      [FilterCategory]
      [DisplayText("Player")]
      [EditMaskString(EditMaskKeys.InputLogins)]
      [UploadFilterDataText("logins")]
      public UploadFilterData<string> PlayerLogin
      {
         get => playerLogin;
         set
         {
            playerLogin = value;
         }
      }

      [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)] private UploadFilterData<int?> playerShortId;

      [FilterCategory]
      [DisplayText("Short ID")]
      [Feature(FeatureKeys.SHORT_ID)]
      [EditMaskString(EditMaskKeys.InputNumbers)]
      [UploadFilterDataText("short IDs")]
      public UploadFilterData<int?> PlayerShortId
      {
         get => playerShortId;
         set
         {
            playerShortId = value;
         }
      }

      #endregion

      #region Serialization

      #region Constructors

      protected BLMonthlySpendFilter(IServer server) : base(server)
      {
      }

      /// <summary>
      /// This constructor is required for deserialization because the class is Serializable.
      /// Restoring the state is left to the base constructor.
      /// </summary>
      protected BLMonthlySpendFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
      {
      }

      protected BLMonthlySpendFilter()
      {
      }

      #endregion

      #endregion

      #region Properties

      [FilterCategory]
      [DisplayText("Reporting month")]
      [DisplayFormatString("MMMM yyyy")]
      [Required]
      public DateTime Date
      {
         get => yearMonthFilter.Date;
         set => yearMonthFilter.Date = value;
      }
      
      [FilterCategory]
      [DisplayText("Actual spend is more than")]
      [EditMaskString(EditMaskKeys.NumericUnsigned)]
      public LabelledMoney ActualSpendFrom
      {
         // Each read builds a new LabelledMoney from the stored amount and the session's default
         // wallet currency. The setter keeps only the amount and drops the currency.
         get => new LabelledMoney(actualSpendFrom, SessionDataCache.Instance[Server].DefaultWalletCurrencyCode);
         set => actualSpendFrom = value.Money;
      }

      #endregion

      #region Public methods

      public override object GetTransport()
      {
         // The login and short-id parts are always created empty and then filled by
         // SetUploadFilterData, so neither is ever null.
         TMonthlySpendFilter filter = new TMonthlySpendFilter
         {
            month = TLConverter.PrepareGuid(yearMonthFilter.Month),
            year = yearMonthFilter.Year,
            actualSpendFrom = TLConverter.PrepareDecimal(actualSpendFrom),
            login = new TPlayerLogin(),
            shortId = new TPlayerShortId()
         };
         SetUploadFilterData(PlayerLogin, filter.login);
         SetUploadFilterData(PlayerShortId, filter.shortId);

         // InitFilter gets the fully filled transport before it is returned.
         InitFilter(filter);
         return filter;
      }

      #endregion

      #region Ordering properties

      /// <summary>
      /// These names are the properties in the order given for this filter.
      /// </summary>
      public override string[] GetOrderProperties()
      {
         return new string[]
         {
            nameof(Date),
            nameof(PlayerLogin),
            nameof(PlayerShortId),
            nameof(ActualSpendFrom),
         };
      }

      #endregion
   }
}
