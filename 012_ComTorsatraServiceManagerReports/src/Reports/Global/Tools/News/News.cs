/*
 * News model that validates on assignment: name, category, content and publish date reject null,
 * faces are copied into a private list, and the archive date may not precede the publish date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class News : Entity
  {
    private string name;
    private readonly List<string> faces;
    private BLBaseGUID category;
    private DateWithTimeOffset publishDate;
    private INewsContent<LocalizedContent> content;
    private EndDateTime archiveDate;

    /// <summary>
    /// The id defaults to null; ArchiveDate, ShowOnDays and the rule fields are not set here and
    /// stay null.
    /// </summary>
    public News(string name, BLBaseGUID category, IReadOnlyList<string> faces, DateWithTimeOffset publishDate,
      INewsContent<LocalizedContent> content, int priority, BLBaseGUID id = null)
    {
      Id = id;
      Name = name;
      Category = category;
      this.faces = new List<string>();
      SetFaces(faces);
      PublishDate = publishDate;
      Content = content;
      Priority = priority;
    }

    public string Name
    {
      get => name;
      set => name = value ?? throw new ArgumentNullException(nameof(Name));
    }

    public int Priority { get; }

    public BLBaseGUID Category
    {
      get => category;
      set => category = value ?? throw new ArgumentNullException(nameof(Category));
    }

    /// <summary>
    /// Returns a new list on each read, so changing it leaves the stored faces untouched.
    /// </summary>
    public IReadOnlyList<string> Faces => faces.ToList();

    public void SetFaces(IReadOnlyList<string> faces)
    {
      if (faces == null)
      {
        throw new ArgumentNullException(nameof(faces));
      }

      // Clearing first makes the call a replacement rather than an append.
      this.faces.Clear();
      this.faces.AddRange(faces);
    }

    public INewsContent<LocalizedContent> Content
    {
      get => content;
      set => content = value ?? throw new ArgumentNullException(nameof(Content));
    }

    public DateWithTimeOffset PublishDate
    {
      get => publishDate;
      set => publishDate = value ?? throw new ArgumentNullException(nameof(PublishDate));
    }

    public NewsShowOnDays ShowOnDays { get; set; }

    public EndDateTime ArchiveDate
    {
      get => archiveDate;
      set
      {
        // Example: publish at 10:00 and archive at 09:00 that day throws, archive at 10:00 passes,
        // and null clears the date; a later PublishDate change does not recheck it.
        var start = publishDate.Date;
        // The object cast makes this a plain reference null check.
        if ((object) value != null && value.DateTime < start.DateTime)
        {
          throw new General.TorsatraException(
            $"Archive date {value} must be greater than Publish date {start}");
        }

        archiveDate = value;
      }
    }

    public BLBaseGUID UacRuleGuid { get; set; }

    public string UacRuleName { get; set; }
  }
}
