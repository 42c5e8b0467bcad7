/*
 * Defines the filter for the news list: publish date, language, status, category and sites.
 * GetTransport converts these into the server's TNewsListFilter and then passes it to the base
 * class's InitFilter. Language, status and category are list selectors whose dictionaries are
 * named in their attributes.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  [Serializable]
  [Paging,
   ClassVersion("1.6")]
  internal class BLNewsFilter : BLReportBaseFilter
  {
    [DictionarySelector("SYNTH_LANGUAGES", false)]
    private ListSelector language;
    [DictionarySelector("DYID_NEWS_STATUS", true)]
    private ListSelector status;
    [DictionarySelector("SYNTH_NEWS_TYPES", true)]
    private ListSelector category;

    protected BLNewsFilter() { }

    protected BLNewsFilter(IServer server) : base(server) { }

    /// <summary>
    /// The deserialization constructor that serializable types restoring through ISerializable
    /// need; it leaves all the work to the base class.
    /// </summary>
    protected BLNewsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

    public override object GetTransport()
    {
      // Languages are converted to LanguageCode values and then to transport form, status and
      // category are sent as GUID arrays, and sites as network names.
      var tFilter = new TNewsListFilter
      {
        publishDate = TLConverter.PrepareDateRange(PublishDate),
        languages = TLConverter.PrepareArray<LanguageCode>(language).ConvertToTransport(),
        statuses = TLConverter.PrepareGUIDArray(status),
        category = TLConverter.PrepareGUIDArray(category),
        faces = TLConverter.PrepareNetworkNamesArray(Faces)
      };
      InitFilter(tFilter);
      return tFilter;
    }

    [FilterCategory]
    [DisplayText("Publish date")]
    public BLDateTimeRange PublishDate { get; set; }

    [FilterCategory]
    [DisplayText("Language")]
    public ListSelector Language
    {
      get { return language; }
      set { language = value; }
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Status
    {
      get { return status; }
      set { status = value; }
    }

    [FilterCategory]
    [DisplayText("Category")]
    public ListSelector Category
    {
      get { return category; }
      set { category = value; }
    }

    [FilterCategory]
    [DisplayText("Sites")]
    public FaceFilter Faces{ get; set; }

    /// <summary>
    /// Sets the display order of the filter fields, which differs from the order they are declared
    /// in.
    /// </summary>
    public override string[] GetOrderProperties() => new[]
    {
      nameof(PublishDate),
      nameof(Category),
      nameof(Language),
      nameof(Faces),
      nameof(Status)
    };

  }
}
