/*
 * Drives a single-tournament search field. The shared find view model runs the search through the
 * tournament service. Each found row becomes an item view model built with the service's server
 * format provider, which is captured in the constructor. Callers can preselect a known tournament
 * directly. Validation adds a required-selection error on top of the base checks.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament
{
  internal class FindTournamentViewModel :
    FindSingleObjectViewModel<FoundTournamentRow, FindTournamentItemViewModel>
  {
    public FindTournamentViewModel(FindTournamentService findTournamentService, IMessenger messenger)
      : base(findTournamentService, messenger)
    {
      this.provider = findTournamentService.ServerFormatProvider;
    }

    protected override FindTournamentItemViewModel CreateItemViewModel(FoundTournamentRow row)
    {
      return new FindTournamentItemViewModel(row.Tournament, provider);
    }

    public void Select(BLFoundTournament foundTournament)
    {
      Select(new FoundTournamentRow(foundTournament));
    }
    
    protected override System.Collections.Generic.IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
      // When validation is off, no errors are produced at all, not even the base ones.
      if(!CanValidate)
        yield break;

      var errors = base.ValidateProperty(propertyName);
      foreach(var error in errors)
        yield return error;

      // An empty selection fails validation even when the base checks pass.
      if(propertyName == nameof(SelectedItem) && SelectedItem == null)
        yield return new ValidationError("Select tournament", false);
    }

    private readonly ServerFormatProvider provider;
  }
}
