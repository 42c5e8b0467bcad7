namespace Com.Torsatra.ServiceManager.CMClient
{
	/// <summary>
	/// Holds whether the client was started for UI testing (the "UITestingEnabled" argument of
	/// the command line, read by AppStartup).
	/// </summary>
	public static class ClearAutomationEventsHelper
	{
		public static bool UITestingEnabled { get; set; }
	}
}
