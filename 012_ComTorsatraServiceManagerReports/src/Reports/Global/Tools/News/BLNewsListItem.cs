/*
 * Turns a server news row into read-only display properties for the news report, and defines a
 * small wrapper for news text parameters. Dates that may be actual or only planned are folded into
 * PlannedDateTime values. Editable, which ArchiveNewsAction checks, comes from
 * FacesString.AdminFacesAreIncluded.
 */
using System;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.Xpf.Core;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  [ClassVersion("1.9")]
  internal class BLNewsListItem : BLReportBase
  {
    protected BLNewsListItem() { }

    protected BLNewsListItem(TNewsListItem transport, IServer server) : base(transport, server)
    {
      // For a deleted row the constructor stops here, so every property below keeps its default
      // value, null or zero.
      if (StatusState == ObjectStatus.Deleted)
        return;

      // An actual publish date takes precedence over a planned one; see PrepareDate.
      PublishDate = PrepareDate(transport.publishDate, transport.plannedPublishDate);
      CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
      var initiator = TLConverter.GetInitiator(transport.creator);
      Creator = UserHelper.GetLoginOrSystem(initiator);
      NewsName = transport.newsName;
      Category = TLConverter.GetTypesSelector("DYID_NEWS_TYPE", server, transport.category);
      Status = TLConverter.GetTypesSelector("DYID_NEWS_STATUS", server, transport.status);
      FacesString = new FacesString(transport.sites, server);
      UsersFilter = transport.usersFilter;
      ShowTime = transport.showTime;
      DisplayArchiveDate = PrepareDate(transport.archiveDate, transport.plannedArchiveDate);
      // The offset arrives as whole seconds; for example, 3600 becomes one hour.
      TimeOffset = TimeSpan.FromSeconds(transport.timeOffsetSeconds);  
      PlannedArchiveDateSetting = TLConverter.GetDateTime(transport.plannedArchiveDateSetting);
      Priority = transport.priority;
    }

    /// <summary>
    /// Returns the actual date marked as not planned if it has a value, else the planned date
    /// marked as planned, else null; for example, no actual date but a planned one gives a planned
    /// value.
    /// </summary>
    private static PlannedDateTime PrepareDate(DateTime? date, DateTime? plannedDate)
    {
      if (date.HasValue) return new PlannedDateTime(date.Value, false);
      if (plannedDate.HasValue) return new PlannedDateTime(plannedDate.Value, true);
      return null;
    }


    [CommonCategory]
    [DisplayText("Publish date")]
    public PlannedDateTime PublishDate { get; }

    [CommonCategory]
    [DisplayText("Creation date")]
    [DisplayFormatString("g")]
    public DateTime CreationDate { get; }

    [CommonCategory]
    [DisplayText("Creator")]
    [EditMaskString(EditMaskKeys.UserData)]
    public string Creator { get; }

    [CommonCategory]
    [DisplayText("News name")]
    [EditMaskString(EditMaskKeys.UserData)]
    public string NewsName { get; }

    [CommonCategory]
    [DisplayText("Status")]
    public TypesSelector Status { get; }

    [CommonCategory]
    [DisplayText("Category")]
    public TypesSelector Category { get; }

    [CommonCategory]
    [DisplayText("Priority")]
    public int Priority { get; }
    
    [CommonCategory]
    [DisplayText("Sites")]
    public FacesString FacesString { get; }

    [CommonCategory]
    [DisplayText("Users filter")]
    public string UsersFilter { get; }

    [CommonCategory]
    [DisplayText("Show time")]
    public string ShowTime { get; }

    [CommonCategory]
    [DisplayText("Archive date")]
    public PlannedDateTime DisplayArchiveDate { get; }

    /// <summary>
    /// ArchiveNewsAction uses this to decide which selected items may be archived.
    /// </summary>
    public bool Editable => FacesString.AdminFacesAreIncluded;

    public TimeSpan TimeOffset { get; }

    public DateTime? PlannedArchiveDateSetting { get; }

    public override string GetCaption() => "News (" + NewsName + ")";

    /// <summary>
    /// Sets the report's column order, which is independent of the order the properties are
    /// declared in.
    /// </summary>
    public override string[] GetOrderProperties() => new[]
    {
      nameof(Category),
      nameof(Priority),
      nameof(NewsName),
      nameof(Status),
      nameof(FacesString),
      nameof(UsersFilter),
      nameof(ShowTime),
      nameof(PublishDate),
      nameof(DisplayArchiveDate),
      nameof(CreationDate),
      nameof(Creator),
    };
  }

  /// <summary>
  /// Copies the description and the tag of a news text parameter from its transport form.
  /// </summary>
  public class BLNewsTextParameter
  {
    public BLNewsTextParameter(TNewsTextParameter newsTextParameter)
    {
      Description = newsTextParameter.description;
      Tag = newsTextParameter.tag;
    }

    public string Description { get; }
    public string Tag { get; }
  }
}
