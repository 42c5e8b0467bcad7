/*
 * Defines the read-only report shown for one player's personal data, and a small service that runs
 * the reset-password and clear-secret-question actions for an editable player. The report's
 * constructor copies a transport record into display properties. It resolves dictionary keys to
 * text through the server and checks feature flags to decide whether verification states are
 * shown. Each displayed property carries a category attribute that places it in one of four
 * groups, and GetOrderProperties lists those properties by name. ClearSecretQuestion asks the user
 * to confirm before it creates a repository and calls it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
  [ClassVersion("1.0")]
  internal class PlayerPersonalReport : BLReportBase
  {
    protected PlayerPersonalReport()
    {
    }

    /// <summary>
    /// The four nested category attributes are numbered 1 to 4 in the order Account info, Contacts,
    /// Personal info, Address info.
    /// </summary>
    class AccountInfoCategoryAttribute : OrderedCategoryAttribute
    {
      public AccountInfoCategoryAttribute() : base("Account info", 1)
      {
      }
    }

    class ContactsCategoryAttribute : OrderedCategoryAttribute
    {
      public ContactsCategoryAttribute() : base("Contacts", 2)
      {
      }
    }

    class PersonalInfoCategoryAttribute : OrderedCategoryAttribute
    {
      public PersonalInfoCategoryAttribute() : base("Personal info", 3)
      {
      }
    }

    class AddressInfoCategoryAttribute : OrderedCategoryAttribute
    {
      public AddressInfoCategoryAttribute() : base("Address info", 4)
      {
      }
    }

    /// <summary>
    /// Set only when the transport carries a non-empty image, so it stays null otherwise.
    /// </summary>
    [AccountInfoCategory]
    [DisplayText("Avatar")]
    [Feature(FeatureKeys.PLAYER_AVATAR)]
    public ImageData AvatarImage { get; }

    [AccountInfoCategory]
    [DisplayText("Login")]
    public string Login { get; }

    [AccountInfoCategory]
    [DisplayText("Language")]
    public string Language { get; }

    [AccountInfoCategory]
    [DisplayText("Face")]
    public string Face { get; }

    [AccountInfoCategory]
    [DisplayText("Nickname")]
    public string Nickname { get; }

    [ContactsCategory]
    [DisplayText("Email")]
    public EmailWithConfirmation ActiveEmail { get; }
    
    [ContactsCategory]
    [DisplayText("Authorization by email")]
    [Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL)]
    public bool AuthorizationByEmail { get; }

    [ContactsCategory]
    [DisplayText("Phone")]
    public PhoneWithConfirmation Phone { get; }

    [PersonalInfoCategory]
    [DisplayText("SSN")]
    [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated, FeatureKeys.DGA, FeatureKeys.SSN)]
    public SsnWithVerification Ssn { get; }

    /// <summary>
    /// Concatenated on each read, so an empty first name and "Lee" give " Lee".
    /// </summary>
    [PersonalInfoCategory]
    [DisplayText("Name")]
    public string Name => FirstName + " " + LastName;

    [PersonalInfoCategory]
    [DisplayText("Birthday")]
    public DateTime Birthday { get; }

    [PersonalInfoCategory]
    [DisplayText("Sex")]
    [Feature(FeatureKeys.SEX)]
    public string Sex { get; }

    [AddressInfoCategory]
    [DisplayText("Address")]
    public AddressWithVerification Address { get; }

    [AddressInfoCategory]
    [DisplayText("City")]
    public string City { get; }

    [AddressInfoCategory]
    [DisplayText("State")]
    public string State { get; }

    [AddressInfoCategory]
    [DisplayText("ZIP code")]
    public string Zipcode { get; }

    [AddressInfoCategory]
    [DisplayText("Country")]
    public string Country { get; }

    /// <summary>
    /// These three have no category or display text and are not in GetOrderProperties; the
    /// reset-password action reads them.
    /// </summary>
    public string FirstName { get; }
    public string LastName { get; }
    public PlayerStatus PlayerStatus { get; }

    public PlayerPersonalReport(TPlayerPersonal player, IServer server) : base(player, server)
    {
      Login = player.login;
      FirstName = player.firstName;
      LastName = player.lastName;
      // When the email-notification feature is off, null is passed instead of the verified flag,
      // so the email has no confirmation state. The phone below follows the same rule with the SMS
      // feature.
      ActiveEmail = FeatureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server)
        ? new EmailWithConfirmation(player.email, player.emailVerified)
        : new EmailWithConfirmation(player.email, null);
      Nickname = player.nickname;
      // Country and sex arrive as keys and are turned into display text from the named server
      // dictionaries.
      Country = TLConverter.GetDictionaryValueByKey("SYNTH_COUNTRIES", player.country, server);
      Language = SessionData.LanguageNames[player.language.Create()];
      City = player.city;
      State = player.state;
      Address = new AddressWithVerification(player.address, player.addressVerified);
      Zipcode = player.zipcode;
      Phone = FeatureManager.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server)
        ? new PhoneWithConfirmation(player.phone, player.phoneVerified)
        : new PhoneWithConfirmation(player.phone, null);
      var birthday = TLConverter.GetBirthday(player.birthday);
      // A missing birthday becomes DateTime.MinValue, and any time of day is dropped.
      Birthday = birthday?.Date ?? DateTime.MinValue;
      if (player.avatar != null && player.avatar.imageValue != null && player.avatar.imageValue.Any())
      {
        AvatarImage = new ImageData(player.avatar.imageValue);
      }
      Ssn = new SsnWithVerification(player.ssn, player.ssnVerified);
      Face = player.face;
      Sex = TLConverter.GetDictionaryValueByKey("DYID_PLAYER_SEXTYPE", player.sex, server);
      var customFieldValues = new BLCustomFieldValues(player.customFieldValues);
      // Without the feature, the flag keeps its default of false. With it, the value comes from
      // the authorization custom field, and a missing field or a null value also gives false. The
      // field is cast to a boolean value, so a field of another type throws.
      if (FeatureManager.HasFeature(new Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL), server))
      {
        AuthorizationByEmail = false;
        var customFields = Constants.CustomFields;
        if (customFieldValues.Values.ContainsKey(customFields.AuthorizationByEmail))
        {
          var boolCustomField = (BLBooleanCustomFieldValue)customFieldValues.Values[customFields.AuthorizationByEmail];
          AuthorizationByEmail = boolCustomField.Value ?? false;
        }
      }
      
      // Status is mapped through the session's player-status constants; the reset-password action
      // checks it to decide whether the action is enabled.
      var playerStatusConverter = new PlayerStatusEnumConverter(Constants.PlayerStatus);
      PlayerStatus = playerStatusConverter.CreateEnum(player.status);
    }

    public override string GetCaption()
    {
      return "Personal info for player " + Login;
    }

    /// <summary>
    /// The names must match the property names exactly, so renaming a property needs the same
    /// change here. Name is listed, while FirstName, LastName and PlayerStatus are not.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        "AvatarImage", 
        "Login", 
        "Language",
        "Face",
        "Nickname",
        "ActiveEmail",
        "AuthorizationByEmail",
        "Phone",
        "Ssn",
        "Name",
        "Birthday",
        "Sex",
        "Address",
        "City",
        "State",
        "Zipcode",
        "Country",
      };
    }
  }

  internal class PlayerPersonalService
  {
    private readonly IServer server;

    public PlayerPersonalService(IServer server)
    {
      this.server = server;
    }

    public void ResetPassword(PlayerPersonal player)
    {
      // Builds the full name the same way the report's Name property does, with one space between
      // the parts.
      var fullName = player.FirstName + " " + player.LastName;
      ResetUserPasswordActionLogic.ForPlayer(player.Id, player.Login, fullName, server).Call();
    }

    public Task ClearSecretQuestion(BLBaseGUID playerId)
    {
      var confirm = MessageDialog.Show("Clear secret question and secret answer?", "Clear secret question/answer",
        System.Windows.Forms.MessageBoxIcon.Question,
        true, new List<string> { "Clear", Resources.CANCEL}, "Clear", true);
      
      // Any answer other than the "Clear" button text, including cancel, ends the call with an
      // already completed task, and nothing is sent to the server.
      if (confirm != "Clear")
      {
        return Task.CompletedTask;
      }
      
      var store = new PlayerPersonalRepository(server);

      return store.ClearSecretQuestion(playerId);
    }
  }
}
