/*
 * Holds one currency code string without validation.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal class JackpotBean
	{
		private string currencyCode;

		public string CurrencyCode
		{
			get => currencyCode;
			set
			{
				currencyCode = value;
			}
		}
	}
}
