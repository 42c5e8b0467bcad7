/*
 * User-control form of BaseForm's thread marshaling: the protected Invoke runs a delegate on the
 * control's UI thread, logging and rethrowing any exception raised there, or calls it directly
 * when already on that thread.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
	public class BaseInvokeControl : DevExpress.XtraEditors.XtraUserControl
	{
		protected void Invoke(MethodInvoker methodToInvoke)
		{
			if (InvokeRequired)
			{
				base.Invoke(new MethodInvoker(() =>
					{
						try
						{
							methodToInvoke();
						}
						catch (Exception ex)
						{
							MessageHelper.LogGUIError(ex);
							throw;
						}
					}
				));
			}
			else
			{
				methodToInvoke();
			}
		}
	}
}
