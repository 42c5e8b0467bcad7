/*
 * Runs a service method against one or more servers and adapts each server's reply into returned
 * objects, changed objects and logic errors. A reply wrapped as BLReturnObjects may carry a
 * progress value. While any server reports progress, OnProcess sleeps for one polling period and
 * repeats the call, and each repeat session puts that server's query id into the parameters so the
 * server continues the same query. Changed objects trigger a reload notification that includes the
 * context objects set by the caller. Aborting sends a cancel request for every query still in
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.CommManagers
{
	public class CasinoServiceMethodCall : BaseServiceMethodCall
	{
		public event Action<CasinoServiceMethodCall, double?> ProgressChanged;

		public CasinoServiceMethodCall(MethodId method, object[] parameters, IReadOnlyList<Type> returnTypes, IReadOnlyList<IServer> servers) : base(method, parameters, returnTypes, servers) { }

		public CasinoServiceMethodCall(MethodId method, IServer server) : base(method, server) { }

		public CasinoServiceMethodCall(MethodId method, object[] parameters, Type returnType, IServer server) : base(method, parameters, returnType, server) { }

		public CasinoServiceMethodCall(MethodId method, Type returnType, IServer server) : base(method, returnType, server) { }

		public CasinoServiceMethodCall(MethodId method, object[] parameters, IReadOnlyList<Type> returnTypes, IServer server) : base(method, parameters, returnTypes, server) { }

		public CasinoServiceMethodCall(MethodId method, object[] parameters, IServer server) : base(method, parameters, server) { }

		public IReadOnlyList<BLBase> ChangedObjects
		{
			get
			{
				return changedObjects.AsReadOnly();
			}
		}
		
		/// <summary>
		/// Replaces, rather than appends to, the objects passed along with reload notifications
		/// after this call changes data.
		/// </summary>
		public void SetContextObjects(IReadOnlyList<object> contextObjects)
		{
			if (contextObjects == null)
				throw new ArgumentNullException(nameof(contextObjects));
			this.contextObjects.Clear();
			this.contextObjects.AddRange(contextObjects);
		}

		public IReadOnlyList<BLLogicError> LogicErrors
		{
			get
			{
				return logicErrors.AsReadOnly();
			}
		}

		public string QueryId { get; private set; }

		public long TotalRecords { get; private set; }
		
		
		protected override object PostPrepareParameter(object param)
		{
			// Filter date-times are converted to UTC before sending, both for a filter passed
			// directly and for the filter inside a report wizard.
			if (param is TBaseFilter baseFilter)
				param = FilterDatesConverter.ChangeFilterDateTimesToUtc(baseFilter);
			else if (param is TRequestedReportWizard reportWizard)
				reportWizard.filter = FilterDatesConverter.ChangeFilterDateTimesToUtc(reportWizard.filter);
			return param;
		}

		protected override void AdaptResult(object resultObject, ServerConnect server)
		{
			if (resultObject == null)
				return;
			// Only the first object the factory creates from the reply is examined.
			var returnObject = BLObjectsFactory.Instance.CreateBlObjects(resultObject, server).First();
			// Cleared for each reply, so the reload below covers only the objects changed by this
			// reply.
			changedObjects.Clear();
			if (returnObject is BLReturnObjects blReturnObjects)
			{
				SetResult(blReturnObjects, server);
			}
			else
			{
				UserAdaptResult(resultObject);
			}
			
			if (changedObjects.Any())
				ReloadNotifyManager.Instance.Reload(changedObjects, contextObjects);
		}

		/// <summary>
		/// A non-null progress means the server is still working: its entry is stored and the
		/// call's QueryId is cleared. A null progress ends tracking for that server and keeps the
		/// final query id, if there is one, as QueryId.
		/// </summary>
		private void SetProgress(double? progress, string queryId, ServerConnect server)
		{
			if (progress != null)
			{
				longTimeCallDataByServer[server] = new LongTimeCallData { Progress = progress, QueryId = queryId};
				QueryId = null;
			}
			else
			{
				if (longTimeCallDataByServer.ContainsKey(server))
					longTimeCallDataByServer.Remove(server);
				if (queryId != null)
				{
					QueryId = queryId;
				}
			}
		}

		private void SetResult(BLReturnObjects returnObjects, ServerConnect server)
		{
			TotalRecords = returnObjects.ResultCount;
			SetProgress(returnObjects.Progress, returnObjects.QueryId, server);
			// When the reply has logic errors, they replace any earlier ones and the reply's
			// objects are not added.
			if (!returnObjects.LogicErrors.Any())
			{
				// Returned objects accumulate across polling passes, while changed objects hold
				// only this reply's.
				returnedObjects.AddRange(CreateObjects(returnObjects.ObjectList, server));
				changedObjects.AddRange(CreateObjects(returnObjects.ChangedObjectList, server).Cast<BLBase>());
			}
			else
			{
				logicErrors.Clear();
				logicErrors.AddRange(returnObjects.LogicErrors);
			}
		}

		private void UserAdaptResult(object resultObject)
		{
			if (resultObject is TReturnObjects returnObjects)
				returnedObjects.AddRange(returnObjects.objectList);
			else
				returnedObjects.Add(resultObject);
		}

		protected override void CallService(ServerConnect server)
		{
			// The session timeout is reset before every call, including each polling repeat.
			ServerSessionUpdater.Instance.ResetSessionTimeout(server);

			try
			{
				base.CallService(server);
			}
			catch (LogicException ex)
			{
				// Logic errors are handed to ProcessErrorAsync and still rethrown, so the base
				// call sees the failure.
				ProcessErrorAsync(ex, server);
				throw;
			}
		}

		protected override MethodCallSession CreateMethodCallSession(ServerConnect server)
		{
			return new CasinoMethodCallSession(this, server);
		}

		/// <summary>
		/// After the first pass, while any server still reports progress, waits one polling period
		/// and calls the servers again.
		/// </summary>
		protected override void OnProcess()
		{
			base.OnProcess();
			var progress = GetProgress();
			ProgressChanged?.Invoke(this, progress);
			// The loop ends once no server reports progress, because GetProgress returns null only
			// when no entries remain.
			while (progress != null)
			{
				Thread.Sleep(AppConstants.LONG_TIME_CALL_PERIOD);
				base.OnProcess();
				progress = GetProgress();
				ProgressChanged?.Invoke(this, progress);
			}
		}

		private double? GetProgress()
		{
			// The slowest server sets the reported figure: with servers at 0.4 and 0.7, the event
			// receives 0.4.
			return longTimeCallDataByServer.Any()
				? longTimeCallDataByServer.Values.Select(longTimeCallData => longTimeCallData.Progress).Min()
				: null;
		}

		private static void CancelCallOnServer(IServer server, string queryId)
		{
			var cancelActiveQueryArgs = new TCancelActiveQueryArgs
			{
				fromOriginator = true,
				queryId = queryId
			};
			var method = new CasinoServiceMethodCall(MethodIdCM.CANCEL_ACTIVE_QUERY, new object[] { cancelActiveQueryArgs }, server);
			// The cancel call is started and not awaited; its result is not inspected.
			method.StartAsync();
		}

		protected override void OnAbort()
		{
			foreach (var dataByServer in longTimeCallDataByServer)
			{
				CancelCallOnServer(dataByServer.Key, dataByServer.Value.QueryId);
			}
			base.OnAbort();
		}

		private class CasinoMethodCallSession : MethodCallSession
		{
			public CasinoMethodCallSession(CasinoServiceMethodCall methodCall, ServerConnect server)
				: base(methodCall, server) { }

			protected override void OnProcess()
			{
				var casinoMethodCall = (CasinoServiceMethodCall)MethodCall;
				// A server with an entry is part-way through a query; its query id must go into
				// the parameters, or the repeat call cannot continue that query.
				if(casinoMethodCall.longTimeCallDataByServer.TryGetValue(Server, out var longTimeCallData))
				{
					var queryId = longTimeCallData.QueryId;
					if(!casinoMethodCall.SetQueryIdInParameters(queryId))
						throw new TorsatraException($"Can't set queryId for method {casinoMethodCall.Method.Caption}");
				}
				base.OnProcess();
			}

			protected override void OnFailed(Exception exception)
			{
				// Dropping the failed server's entry keeps the polling loop from waiting on a
				// server that will not report again.
				base.OnFailed(exception);
				// Under the lock that the other sessions take as they adapt their results.
				lock (((CasinoServiceMethodCall)MethodCall).returnedObjects)
					((CasinoServiceMethodCall)MethodCall).SetProgress(null, null, Server);
			}
		}

		private class LongTimeCallData
		{
			public double? Progress { get; set; }
			public string QueryId { get; set; }
		}

		/// <summary>
		/// Holds an entry only for servers whose last reply reported progress.
		/// </summary>
		private readonly IDictionary<ServerConnect, LongTimeCallData> longTimeCallDataByServer = new Dictionary<ServerConnect, LongTimeCallData>();
		private readonly List<object> contextObjects = new List<object>();
		private readonly List<BLLogicError> logicErrors = new List<BLLogicError>();
		private readonly List<BLBase> changedObjects = new List<BLBase>();
	}
}
