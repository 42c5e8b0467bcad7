/*
 * Runs a report server call with the base service call behaviour, except that a server query
 * timeout becomes a LogicException naming the report; every other remote error goes to the base
 * handling.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using StreamJsonRpc;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
	internal class ReportMethodCall : CasinoServiceMethodCall
	{
		/// <summary>
		/// The {0} placeholder receives reportPath, and the text contains a line break.
		/// </summary>
		private const string REPORT_CANT_BE_LOADED = "Report \"{0}\" can't be loaded.\nServer is too busy. Please try again later.";
		/// <summary>
		/// Used only to name the report in the timeout message.
		/// </summary>
		private readonly string reportPath;

		/// <summary>
		/// ReportMethodCall constructor for constant parameters
		/// </summary>
		/// <param name="method">constant identifier of the server method</param>
		/// <param name="parameters">array of method parameters</param>
		public ReportMethodCall(MethodId method, object[] parameters, IReadOnlyList<Type> returnTypes, IReadOnlyList<
				IServer> servers, string reportPath) :
				base(method, parameters, returnTypes, servers)
		{
			this.reportPath = reportPath;
		}

		protected override object ProcessRemoteInvocationException(ServerConnect server, RemoteInvocationException exception)
		{
			// Checked before the base handler, so a timeout produces the report message instead of
			// the base handling.
			if (IsQueryTimedOut(exception))
				throw new LogicException(string.Format(REPORT_CANT_BE_LOADED, reportPath));
			return base.ProcessRemoteInvocationException(server, exception);
		}

		private static bool IsQueryTimedOut(Exception exception)
		{
			return  BaseMethodCall.IsError("QUERY_TIMED_OUT_ON_WAITING", exception);
		}
	}
}
