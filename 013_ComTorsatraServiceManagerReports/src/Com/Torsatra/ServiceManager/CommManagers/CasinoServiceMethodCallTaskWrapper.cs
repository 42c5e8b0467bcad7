/*
 * Adapts a CasinoServiceMethodCall to the task-based wrapper and turns its outcome into an
 * AsyncCallEventArgs. Logic errors take precedence over returned objects, and exceptions become
 * the error-shaped arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
	public class CasinoServiceMethodCallTaskWrapper : BaseMethodCallTaskWrapper<AsyncCallEventArgs, CasinoServiceMethodCall>
	{
		public CasinoServiceMethodCallTaskWrapper(CasinoServiceMethodCall methodCall) : base(methodCall) { }
		
		public void CancelQuery()
		{
			// Cancellation goes through the task journal, keyed by this call's id.
			TaskJournalManager.Instance.CancelTask(methodCall.CallId);
		}

		protected override AsyncCallEventArgs GetResult()
		{
			var logicErrors = methodCall.LogicErrors;
			return logicErrors.Any() ? new AsyncCallEventArgs(logicErrors) : new AsyncCallEventArgs(methodCall.ReturnedObjects, methodCall.ChangedObjects, methodCall.TotalRecords, methodCall.QueryId);
		}

		protected override AsyncCallEventArgs GetFaultResult(IReadOnlyList<Exception> exceptions)
		{
			return new AsyncCallEventArgs(exceptions);
		}
	}
}
