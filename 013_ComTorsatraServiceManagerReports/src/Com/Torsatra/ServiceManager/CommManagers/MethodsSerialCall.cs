/*
 * Runs a list of service calls one after another on a single server, starting the next call only
 * when the previous one completes. Each result goes to that step's own callback, and onCompleteAll
 * finally receives true only if every result reported IsLoaded. AbortCurrentCall aborts the
 * running call and sets a flag; the next entry into Call resets the sequence and reports false.
 * The enumerator is reset at the end, on abort and on failure, so the same instance can run again.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.CommManagers
{
	public class MethodsSerialCall
	{
		public MethodsSerialCall(IServer server, Action<bool> onCompleteAll, MethodCallInfo loader) : this(server, onCompleteAll, new[] { loader })
		{
		}

		public MethodsSerialCall(IServer server, Action<bool> onCompleteAll, ICollection<MethodCallInfo> loaders)
		{
			this.server = server;
			this.onCompleteAll = onCompleteAll;
			enumerator = loaders.GetEnumerator();
			isLoaded = true;
		}

		public void Call()
		{
			try
			{
				lock (mutex)
				{
					// The flag is checked at the start of each step, so an abort is acted on when
					// the sequence next moves on, not immediately.
					if (isAborted)
					{
						enumerator.Reset();
						currentCall = null;
						isAborted = false;
						isLoaded = true;
						if (onCompleteAll != null)
							onCompleteAll(false);
						return;
					}
				}
				if (enumerator.MoveNext())
				{
					var methodCallInfo = enumerator.Current;
					if (methodCallInfo == null)
						throw new ArgumentNullException(nameof(methodCallInfo));
					lock (mutex)
					{
						currentCall = SimplifiedServiceCall.AsyncCall(methodCallInfo.MethodId, server,
							methodCallInfo.Parameters,
							methodCallInfo.Types, OnComplete);
					}
				}
				else
				{
					lock (mutex)
					{
						currentCall = null;
					}

					enumerator.Reset();
					// Captures the accumulated flag before resetting it for the next run.
					var allLoaded = isLoaded;
					isLoaded = true;
					if (onCompleteAll != null)
						onCompleteAll(allLoaded);
				}
			}
			catch (Exception)
			{
				enumerator.Reset();
				Clear();
				throw;
			}
		}

		private void OnComplete(object sender, AsyncCallEventArgs eventArgs)
		{
			try
			{
				var loadAction = enumerator.Current;
				if (loadAction == null)
					throw new ArgumentNullException("methodCallInfo");
				if (loadAction.OnComplete != null)
					loadAction.OnComplete(eventArgs);
				// A single result that is not loaded, such as an error or logic-error result,
				// makes the final report false.
				isLoaded = isLoaded && eventArgs.IsLoaded;
				Call();
			}
			catch (Exception)
			{
				Clear();
				throw;
			}
		}

		private void Clear()
		{
			lock (mutex)
			{
				currentCall = null;
				isAborted = false;
				isLoaded = true;
			}
			if (onCompleteAll != null)
				onCompleteAll(false);
		}

		public void AbortCurrentCall()
		{
			lock (mutex)
			{
				if (currentCall != null)
					currentCall.Abort();
				isAborted = true;
			}
		}

		private readonly IServer server;
		private readonly Action<bool> onCompleteAll;
		private readonly IEnumerator<MethodCallInfo> enumerator;
		private bool isLoaded;
		private CasinoServiceMethodCall currentCall;
		private readonly object mutex = new object();
		private bool isAborted;
	}
}
