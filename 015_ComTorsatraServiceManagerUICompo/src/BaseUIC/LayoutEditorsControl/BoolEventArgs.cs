/*
 * Event arguments carrying one flag, fixed at construction, that tells handlers whether something
 * changed.
 */
using System;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{

	public class BoolEventArgs : EventArgs
	{

		private readonly bool changed;


		public BoolEventArgs(bool changed)
		{
			this.changed = changed;
		}


		public bool Changed => changed;

	}

}
