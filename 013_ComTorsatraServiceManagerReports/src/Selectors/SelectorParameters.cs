/*
 * Carries the server and the selector attributes passed to selector constructors; Attribute is the
 * first of them, or null when none were given.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	public class SelectorParameters
	{
		public SelectorParameters(IServer server, params SelectorAttribute[] attribute)
		{
			this.Attributes = attribute;
			this.Server = server;
		}

		public SelectorAttribute[] Attributes { get; }

		public SelectorAttribute Attribute => this.Attributes.FirstOrDefault();

		public IServer Server { get; }
	}
}
