/*
 * Backs the account-info part of the player editor. It copies read-only values from a shared
 * PlayerPersonal, exposes the face and nickname for editing, and wires two commands to the
 * service. Edits stay in the view model until Save writes them into the same player object.
 * Nothing here sends data to the server.
 */
using System.ComponentModel.DataAnnotations;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using RequiredAttribute = System.ComponentModel.DataAnnotations.RequiredAttribute;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View
{
  internal class AccountInfoViewModel : BaseValidateViewModel
  {
    private readonly PlayerPersonal player;
    private string nickname;

    public AccountInfoViewModel(PlayerPersonal player, SessionContext context, PlayerPersonalService playerPersonalService)
    {
      this.player = player;
      Avatar = player.Avatar;
      Status = player.Status;
      IsTrusted = player.IsTrusted;
      Login = player.Login;
      // The ID is shown as its text form with a leading "#".
      Id = $"#{player.Id}";
      Language = player.Language;

      var faceConfig = context.SessionData.FaceConfig;
      FaceViewModel = new FaceViewModel(faceConfig);
      // The selector is filled from the face config first, then set to the player's current face.
      FaceViewModel.SelectedKey = player.Face;

      Nickname = player.Nickname;
      // The nickname mask is the regular-expression mask configured for the nickname edit key.
      NicknameMask = BLExpressionsValidityCheck.GetValidityData(EditMaskKeys.NickName, context.Constants.ExpValCheck).RegExpMask;

      ResetPasswrodCommand = new DelegateCommand(()=> playerPersonalService.ResetPassword(player));
      ClearSecretQuestionCommand = new AsyncCommand(()=> playerPersonalService.ClearSecretQuestion(player.Id));
    }

    public byte[] Avatar { get; }
    public PlayerStatus Status { get; }
    public bool IsTrusted { get; }
    public string Login { get; }
    public string Id { get; }
    public string Language { get; }

    public GroupedSingleSelectViewModel<string> FaceViewModel { get; }

    [Required]
    public string Nickname
    {
      get => nickname;
      set => SetPropertyValue(ref nickname, value);
    }

    public string NicknameMask { get; }

    public DelegateCommand ResetPasswrodCommand { get; }
    public AsyncCommand ClearSecretQuestionCommand { get; }

    /// <summary>
    /// Only the face and nickname are written back; the other properties are read-only copies.
    /// </summary>
    public void Save()
    {
      player.Face = FaceViewModel.SelectedKey;
      player.Nickname = Nickname;
    }

  }
}
