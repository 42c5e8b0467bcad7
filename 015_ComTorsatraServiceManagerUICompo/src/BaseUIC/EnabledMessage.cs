/*
 * Immutable message carrying a single enabled or disabled flag.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class EnabledMessage
	{
		public EnabledMessage(bool enabled)
		{
			Enabled = enabled;
		}

		public bool Enabled { get; }
	}
}
