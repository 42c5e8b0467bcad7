/*
 * Holds a web address as an internal link and raises property change through SetPropertyValue, so
 * bound editors update; GetLink returns no link when the address is null, empty or whitespace.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
  internal class UrlInternalLinkViewModel : InternalLinkViewModel
  {
    private string url;
    public string Url
    {
      get => url;
      set => SetPropertyValue(ref url, value, nameof(Url));
    }
    public override InternalLinkType LinkType => InternalLinkType.Web;

    public override void SetLink(InternalLink link)
    {
      var webLink = (UrlInternalLink)link;
      Url = webLink.Url;
    }
    /// <summary>
    /// Reads the backing field directly; text made only of whitespace counts as no address, so
    /// GetLink returns null.
    /// </summary>
    public override InternalLink GetLink() => string.IsNullOrWhiteSpace(url) ? null : new UrlInternalLink(url);

    public override void CopyState(InternalLinkViewModel internalLinkViewModel)
    {
      var copy = (UrlInternalLinkViewModel)internalLinkViewModel;
      Url = copy.Url;
    }

    private bool canValidate;
    public override void SetCanValidate(bool canValidate)
    {
      this.canValidate = canValidate;
    }

  }
}
