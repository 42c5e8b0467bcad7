/*
 * Holds the player search criteria shared by player reports, as a serializable abstract filter
 * built on BLReportBaseFilter. Names and IP address are plain strings, while face and group
 * choices have their own selector types. Login, email, nickname and short-ID criteria are
 * UploadFilterData fields. Each property passes straight through to its field without validation,
 * and its attributes carry the display text, edit masks and feature keys.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
  /// <summary>
  /// The Player filter common for player reports.
  /// </summary>
  [Serializable]
  internal abstract class BLPlayerFilterBase : BLReportBaseFilter
  {
    /// <summary>
    /// Free-text criteria default to null, since nothing here assigns them a value.
    /// </summary>
    string firstName;
    string fullName;
    string ipAddress;
    string lastName;
    FaceFilter networkNames;
    PlayerGroupsSelector playerGroups;

    /// <summary>
    /// Only the four upload-backed criteria carry a query filter type key, which pairs each field
    /// with the player login, email, nickname or short ID kind.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    UploadFilterData<String> accountMask;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerEmail)]
    UploadFilterData<String> email;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
    UploadFilterData<String> nickName;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
    UploadFilterData<int?> shortId;

    /// <summary>
    /// The parameterless and server constructors forward to the base and add nothing.
    /// </summary>
    protected BLPlayerFilterBase()
        : base()
    {
    }
    protected BLPlayerFilterBase(IServer server)
      : base(server)
    {
    }
    /// <summary>
    /// This is the serialization constructor. It only forwards to the base and reads none of the
    /// fields declared here.
    /// </summary>
    protected BLPlayerFilterBase(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
    }

    /// <summary>
    /// FirstName and LastName are marked Feature for DATA_ENCRYPTION, while FullName is marked
    /// FeatureNot for the same key, so they are tied to opposite states of that feature.
    /// </summary>
    [DescriptionText("Player first name")]
    [FilterCategory]
    [DisplayText("First name")]
    [EditMaskString(EditMaskKeys.Latins)]
    [Feature(FeatureKeys.DATA_ENCRYPTION)]
    public string FirstName
    {
      get { return this.firstName; }
      set { this.firstName = value; }
    }

    [FilterCategory]
    [DisplayText("Full name")]
    [EditMaskString(EditMaskKeys.Words)]
    [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
    public string FullName
    {
      get { return this.fullName; }
      set { this.fullName = value; }
    }

    /// <summary>
    /// The only checks on this value come from the IPv4 mask and in-place validation attributes;
    /// the setter itself accepts any string.
    /// </summary>
    [DescriptionText("Player ip address")]
    [FilterCategory]
    [DisplayText("IP address")]
    [EditMaskString(EditMaskKeys.IPv4)]
    [InPlaceValidation]
    public string IpAddress
    {
      get { return ipAddress; }
      set { ipAddress = value; }
    }

    [DescriptionText("Player last name")]
    [FilterCategory]
    [DisplayText("Last name")]
    [EditMaskString(EditMaskKeys.Latins)]
    [Feature(FeatureKeys.DATA_ENCRYPTION)]
    public string LastName
    {
      get { return this.lastName; }
      set { this.lastName = value; }
    }

    [FilterCategory]
    [DisplayText("Face")]
    public FaceFilter NetworkNames
    {
      get { return this.networkNames; }
      set { this.networkNames = value; }
    }

    [FilterCategory]
    [DisplayText("Player groups")]
    public PlayerGroupsSelector PlayerGroups
    {
      get { return this.playerGroups; }
      set { this.playerGroups = value; }
    }

    [FilterCategory]
    [DisplayText("Email")]
    [EditMaskString(EditMaskKeys.Email)]
    [UploadFilterDataText("emails")]
    public UploadFilterData<String> Email
    {
      get { return email; }
      set { email = value; }
    }

    [FilterCategory]
    [DisplayText("Nickname")]
    [EditMaskString(EditMaskKeys.Login)]
    [UploadFilterDataText("nicknames")]
    public UploadFilterData<String> NickName
    {
      get { return nickName; }
      set { nickName = value; }
    }

    /// <summary>
    /// Also gated by the SHORT_ID feature key; entries are nullable ints under a positive-integer
    /// edit mask.
    /// </summary>
    [FilterCategory]
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    [EditMaskString(EditMaskKeys.PositiveIntNumber)]
    [UploadFilterDataText("short IDs")]
    public UploadFilterData<int?> ShortId
    {
      get { return shortId; }
      set { shortId = value; }
    }

    /// <summary>
    /// Holds the login criteria; its field is tagged with the PlayerLogin selector key.
    /// </summary>
    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.Login)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<String> AccountMask
    {
      get
      {
        return accountMask;
      }
      set
      {
        accountMask = value;
      }
    }
  }
}
