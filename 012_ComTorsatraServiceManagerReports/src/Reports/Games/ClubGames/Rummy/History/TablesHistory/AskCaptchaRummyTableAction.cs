/*
 * Offers to ask for a CAPTCHA at a rummy table, enabled only while the table's finish date is
 * DateTime.MinValue.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
  internal class AskCaptchaRummyTableAction : AskCaptchaTableAction
  {
    protected override bool CheckState(BLBase selectedObject)
    {
      return ((BLPlayerRummyTable) selectedObject).FinishDate == DateTime.MinValue;
    }

    protected override void Execute(BLBase selectedObject)
    {
      BLPlayerRummyTable playerRummyTable = (BLPlayerRummyTable) selectedObject;
      // Passes the table's GUID and server, with the final flag set to false.
      AskCaptchaTableActionLogic.Call(playerRummyTable.Guid, playerRummyTable.Server, false);
    }
  }
}
