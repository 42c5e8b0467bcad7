/*
 * Every instance reports the same "Unknown" message, both through ToString and through the
 * implicit conversion to string.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.BizLogic
{
	public class ErrorString
	{
		#region ОШИБКИ
		private static string MESSAGE = "Unknown";
		#endregion

		/// <summary>
		/// Converting a null ErrorString throws NullReferenceException.
		/// </summary>
		public static implicit operator string(ErrorString errString)
		{
			return errString.Message;
		}

		public override string ToString()
		{
			return Message;
		}

		public string Message
		{
			get { return MESSAGE; }
		}
	}
}
