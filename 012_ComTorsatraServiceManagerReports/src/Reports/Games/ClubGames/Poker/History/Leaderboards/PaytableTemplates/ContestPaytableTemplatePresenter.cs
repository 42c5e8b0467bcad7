/*
 * Connects the paytable template form to its service. The constructor copies the name into the
 * view and chooses the Add or Edit caption. It then splits the paytable's flat prize records into
 * two range-keyed groups, one for places and one for points, and gives each group to its own range
 * presenter. Save flattens both groups back into the paytable and asks the service to store it.
 * The service's completion result is passed to the view.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal class ContestPaytableTemplatePresenter{
private readonly IContestPaytableTemplateView view;
private readonly ContestPaytableTemplateService service;
private readonly PrizeForRangePresenter prizeForPlacesPresenter;
private readonly PrizeForRangePresenter prizeForPointsPresenter;

public ContestPaytableTemplatePresenter(IContestPaytableTemplateView view,ContestPaytableTemplateService service){
this.view=view;
this.service=service;
view.PaytableName=service.Paytable.Name;
view.SetPresenter(this);
view.SetCaption(string.IsNullOrEmpty(service.Paytable.Name) ? Resources.ADD_CONTEST_PAYTABLE : Resources.EDIT_CONTEST_PAYTABLE);
view.PrizeForPlacesView.SetRangeCaption("Places");
view.PrizeForPointsView.SetRangeCaption("LBP");
view.PrizeForPlacesView.OnBonusSettingsChanged+=OnBonusSettingsChanged;
view.PrizeForPointsView.OnBonusSettingsChanged+=OnBonusSettingsChanged;
var prizeForPlaces=new Dictionary<BLIntRangeFilter,PrizeForRangeRecord>();
var prizeForPoints=new Dictionary<BLIntRangeFilter,PrizeForRangeRecord>();
// A record with both Places and Points set lands in both groups, and a record with neither is
// dropped.
foreach(var prizeRecord in service.Paytable.Prizes){
if(prizeRecord.Places != null){
InsertPrize(prizeForPlaces,prizeRecord.Places,prizeRecord.Prize);
}
if(prizeRecord.Points != null){
InsertPrize(prizeForPoints,prizeRecord.Points,prizeRecord.Prize);
}
}
// The form opens on the points tab only when there are no place prizes but at least one points
// prize.
if(prizeForPlaces.Count == 0 && prizeForPoints.Count > 0){
view.SelectPointsTabPage();
}
prizeForPlacesPresenter=new PrizeForPlacesPresenter(view.PrizeForPlacesView,prizeForPlaces.Values.ToList(),service.Server);
prizeForPointsPresenter=new PrizeForPointsPresenter(view.PrizeForPointsView,prizeForPoints.Values.ToList(),service.Server);
service.OnSaveCompleted+=OnSaveCompleted;
}

/// <summary>
/// Merges prizes that share a range into one record, so two records for places 1–3 become one
/// PrizeForRangeRecord holding two prizes. Grouping depends on how BLIntRangeFilter compares as a
/// dictionary key.
/// </summary>
private static void InsertPrize(IDictionary<BLIntRangeFilter,PrizeForRangeRecord> prizeForRange,BLIntRangeFilter range,BLBaseBonusSetting prize){
if(!prizeForRange.ContainsKey(range)){
prizeForRange[range]=new PrizeForRangeRecord(range);
}
prizeForRange[range].AddPrize(prize);
}

public void Show(){
view.Show();
}

private void OnBonusSettingsChanged(bool hasPrizes){
// The event's argument is ignored; Save is enabled when either range presenter still has a prize.
view.SaveEnabled=prizeForPlacesPresenter.HasPrizes()||prizeForPointsPresenter.HasPrizes();
}

public void Save(){
service.Paytable.Name=view.PaytableName;
// The list is rebuilt from scratch, and each prize becomes its own record. A places 1–3 range with
// two prizes yields two records with only Places set.
service.Paytable.Prizes.Clear();
service.Paytable.Prizes.AddRange(prizeForPlacesPresenter.Records.SelectMany(record => record.Prizes.Select(prize => new BLPaytableRecord{Places=record.Range,Prize=prize})));
service.Paytable.Prizes.AddRange(prizeForPointsPresenter.Records.SelectMany(record => record.Prizes.Select(prize => new BLPaytableRecord{Points=record.Range,Prize=prize})));
service.Save();
}

private void OnSaveCompleted(bool isLoaded,ContestPaytableTemplate paytableTemplate){
view.OnSaveCompleted(isLoaded);
}
}
}
