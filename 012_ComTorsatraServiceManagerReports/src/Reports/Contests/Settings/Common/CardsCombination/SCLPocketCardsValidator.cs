/*
 * Asks ContestSettingRepository whether a pocket-card choice is valid and wraps the answer in a
 * CallResult.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

#nullable disable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;

internal class SCLPocketCardsValidator
{
  private readonly ContestSettingRepository contestSettingRepository;

  public SCLPocketCardsValidator(ContestSettingRepository contestSettingRepository)
  {
    this.contestSettingRepository = contestSettingRepository;
  }

  public async Task<CallResult<bool>> Validate(SCLPocketCardsValidationArgs args)
  {
    AsyncCallEventArgs callEventArgs = await this.contestSettingRepository.ValidateSclPocketCards(args);
    // A loaded call yields its first returned object as the bool answer, and this throws if there
    // is none or it is not a bool; otherwise CallResult<bool>.Empty is returned.
    return callEventArgs.IsLoaded ? new CallResult<bool>(callEventArgs.Objects.Cast<bool>().First()) : CallResult<bool>.Empty;
  }
}
