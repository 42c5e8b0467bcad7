/*
 *		TTextSourceType.cs
 *		
 *		DO NOT CHANGE THE VALUES ! THE MARKUP COMPILER OPERATES WITH THOSE VALUES !
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class contains values that used while markup
	/// marking. 
	/// </summary>
	public class TTextSourceType : TBaseTransportObject
	{
		/// <summary>
		/// The markup compiler works with these values, so they must not change. Each field tags
		/// how a piece of text is formatted or sourced.
		/// </summary>
		public int BOLD;
		public int CURRENCY_AMOUNT;
		public int DATE;
		public int DECIMAL;
		public int GRAY;
		public int INTEGER;
		public int POCKET_AMOUNT;
		public int SMALL;
		public int STRIKE_THROUGH;
		public int STRING;
		public int USER_LINK;
		public int WALLET_AMOUNT;
	}
}
