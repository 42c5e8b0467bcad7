/*
 * Base class for view models that each edit one kind of internal link. A subclass reports its
 * LinkType, loads a link, builds one back, copies state from another editor and switches
 * validation on or off. SetData stores preloaded record data for subclasses to read.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
	internal abstract class InternalLinkViewModel : BaseValidateViewModel, ICopyState<InternalLinkViewModel>
	{
		protected InternalLinksData internalLinksData;

		public abstract InternalLinkType LinkType { get; }
		public abstract void SetLink(InternalLink link);
		public abstract InternalLink GetLink();
		public abstract void CopyState(InternalLinkViewModel internalLinkViewModel);
		public abstract void SetCanValidate(bool canValidate);

		public void SetData(InternalLinksData internalLinksData)
		{
			this.internalLinksData = internalLinksData;
		}
	}
}
