/*
 * Fetches the contest payout templates from the server as a task. Its AsyncCallEventArgs result
 * carries objects typed as ContestPaytableTemplate.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal class ContestPaytableTemplateRepository:BaseRepository{
public ContestPaytableTemplateRepository(IServer server):base(server){
}

public Task<AsyncCallEventArgs> GetContestPayoutTemplates(){
return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CONTEST_PAYOUT_TEMPLATES,server,typeof(ContestPaytableTemplate));
}
}
}
