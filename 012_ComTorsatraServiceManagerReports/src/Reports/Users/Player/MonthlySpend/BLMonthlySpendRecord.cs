/*
 * One row of the monthly spend report, built from a TMonthlySpendRecord. It shows the actual and
 * estimated spend, the face, the short id and a link to the player. The player guid and login are
 * kept privately and are joined into a PlayerExplorerLink each time PlayerLogin is read. The
 * override methods give the caption, the default explorer and the property order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.MonthlySpend
{
   [ClassVersion("1.2")]
   internal class BLMonthlySpendRecord : BLReportBase
   {
      /// <summary>
      /// This guid is converted with the server's context in the constructor and is used only to
      /// build the player link.
      /// </summary>
      private readonly BLGUID playerGuid;
      private readonly string playerLogin;

      protected BLMonthlySpendRecord()
      {
      }

      protected BLMonthlySpendRecord(TMonthlySpendRecord transport, IServer server) :
         base(transport, server)
      {
         // Both the actual and the estimated spend go through TLConverter.GetMoney.
         ActualMonthlySpend = TLConverter.GetMoney(transport.actualMonthlySpend);
         EstimatedMonthlySpend = TLConverter.GetMoney(transport.estimatedMonthlySpend);
         Face = transport.face;
         ShortId = new ShortId(transport.shortId);
         // GetGUID takes the server as well as the raw guid.
         playerGuid = TLConverter.GetGUID(server, transport.playerGuid);
         playerLogin = transport.playerLogin;
      }

      #region NonSerialized properties

      [CommonCategory] [DisplayText("Actual monthly spend")] [EditMaskString(EditMaskKeys.NumericUnsigned)]
      public Money ActualMonthlySpend { get; }

      [CommonCategory] [DisplayText("Estimated monthly spend")] [EditMaskString(EditMaskKeys.NumericUnsigned)]
      public Money EstimatedMonthlySpend { get; }

      [CommonCategory] [DisplayText("Face")] [DefaultHidden]
      public string Face { get; }

      [CommonCategory] [DisplayText("Short ID")] [Feature(FeatureKeys.SHORT_ID)]
      public ShortId ShortId { get; }

      /// <summary>
      /// Each read returns a new link built from the stored guid and login.
      /// </summary>
      [CommonCategory]
      [DisplayText("Player")]
      [ShowLinkButton]
      public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(playerGuid, playerLogin);

      #endregion

      #region Override methods

      /// <summary>
      /// PlayerLogin is named as the default explorer, so the default explorer for the row is the
      /// player link.
      /// </summary>
      public override string DefaultExplorer => nameof(PlayerLogin);

      public override string GetCaption()
      {
         return "Monthly Spend";
      }

      /// <summary>
      /// This order lists the face first and the actual spend last.
      /// </summary>
      public override string[] GetOrderProperties()
      {
         return new string[]
         {
            nameof(Face),
            nameof(ShortId),
            nameof(PlayerLogin),
            nameof(EstimatedMonthlySpend),
            nameof(ActualMonthlySpend),
         };
      }

      #endregion
   }
}
