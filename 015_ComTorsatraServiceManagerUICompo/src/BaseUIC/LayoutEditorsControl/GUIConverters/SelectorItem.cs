/*
 * Pairs an id with a display value; ToString returns the value's text, so value must be non-null.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
	internal sealed class SelectorItem
	{
		private readonly object id;
		private readonly object value;

		public SelectorItem(object id, object value)
		{
			this.id = id;
			this.value = value;
		}

		public object Id => id;

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
