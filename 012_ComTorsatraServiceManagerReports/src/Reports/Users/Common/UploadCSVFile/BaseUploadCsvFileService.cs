/*
 * Sends CSV validation and import calls to a server and reports each outcome through two public
 * callbacks. Subclasses build a MethodCallInfo and pass it to Validate or Import. That method
 * attaches the matching completion handler and runs the call through a serial call wrapper. When
 * the call has loaded, the handler takes its first returned object as the ICSVValidationResult. It
 * then invokes the callback with the loaded flag and that result, or with null. Session data and
 * the server's format provider are fetched from the session cache once, at construction.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	internal abstract class BaseUploadCsvFileService
	{
		private readonly IServer server;
		private readonly IFormatProvider formatProvider;
		protected readonly BLSessionData sessionData;

		/// <summary>
		/// The presenter assigns these. Each receives whether the server answered and, only in that
		/// case, the result.
		/// </summary>
		public Action<bool, ICSVValidationResult> OnValidate;
		public Action<bool, ICSVValidationResult> OnImport;

		protected BaseUploadCsvFileService(IServer server)
		{
			this.server = server;
			sessionData = SessionDataCache.Instance[server];
			formatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
		}

		public IServer Server => server;

		public IFormatProvider FormatProvider => formatProvider;

		private void OnValidateComplete(AsyncCallEventArgs args)
		{
			ICSVValidationResult result = null;
			if (args.IsLoaded)
			{
				// At least one returned object is expected, and it must be an
				// ICSVValidationResult. Only the first one is used.
				result = args.Objects.Cast<ICSVValidationResult>().First();
			}
			// If no handler is set, the outcome is dropped without any error.
			OnValidate?.Invoke(args.IsLoaded, result);
		}

		private void OnImportComplete(AsyncCallEventArgs args)
		{
			ICSVValidationResult result = null;
			if (args.IsLoaded)
			{
				result = args.Objects.Cast<ICSVValidationResult>().First();
			}
			OnImport?.Invoke(args.IsLoaded, result);
		}

		protected void Validate(MethodCallInfo methodCall)
		{
			// Any OnComplete already on the call is overwritten, so its outcome always reaches
			// OnValidate.
			methodCall.OnComplete = OnValidateComplete;
			var serialCall = new MethodsSerialCall(server, null, methodCall);
			serialCall.Call();
		}

		protected void Import(MethodCallInfo methodCall)
		{
			// Same flow as Validate, but the outcome is routed to OnImport.
			methodCall.OnComplete = OnImportComplete;
			var serialCall = new MethodsSerialCall(server, null, methodCall);
			serialCall.Call();
		}
	}
}
