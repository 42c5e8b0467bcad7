/*
 * Builds the read-only personal section for an opponent from player info and the detailed model.
 * It covers login, nickname, status, group names joined into one multi-line string, attribute view
 * models, local registration date and country title. The parameterless constructor makes an empty
 * placeholder that still has non-null child models and an empty attribute collection for bindings.
 * Notes are never filled during construction; SetNotes later forwards them to the notes view
 * model.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.UIComponents.WPF;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Personal
{
internal class PersonalInfoViewModel : BaseViewModel
{
    public PersonalInfoViewModel()
    {
        StatusViewModel = new StatusViewModel();
        NotesViewModel = new NotesViewModel();
        Attributes =
            new ObservableCollection<PlayerAttributeViewModel>();
    }


    public PersonalInfoViewModel(
        OpponentPlayerInfo info,
        DetailedModel model)
    {
        var publicInfo = info.Public;
        Login = publicInfo.Login;
        Nickname = publicInfo.Nickname;
        StatusViewModel = new StatusViewModel(info, model);

        // When GroupNames is null, Groups stays null.
        if (info.GroupNames != null)
            Groups = StringUtils.GetMultiLineString(
                info.GroupNames.Select(name => name.Name).ToList());

        if (info.Attributes != null)
        {
            var list = info.Attributes.Select(
                (attribute) => new PlayerAttributeViewModel(attribute))
            .ToList();
            Attributes = new ObservableCollection<PlayerAttributeViewModel>(
                list);
        }
        else
            Attributes =
                new ObservableCollection<PlayerAttributeViewModel>();

        NotesViewModel = new NotesViewModel();

        // The registration date is shown in local time through TimeZoneManager.
        RegisteredDate = TimeZoneManager.Instance.GetLocal(
            info.RegistrationDate);
        // The country title is looked up in the model's country table by the player's CountryId.
        Country = model.Countries[info.CountryId].Title;
    }


    public string Login { get; }
    public string Nickname { get; }
    public StatusViewModel StatusViewModel { get; }
    public string Groups { get; }
    public ObservableCollection<PlayerAttributeViewModel> Attributes { get; }
    public NotesViewModel NotesViewModel { get; }
    public DateTime? RegisteredDate { get; }
    public string Country { get; }


    public void
        SetNotes(
        BLPlayerNotes notes)
    {
        NotesViewModel.SetNotes(notes);
    }
}}
