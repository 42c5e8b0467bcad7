/*
 * Builds a CasinoServiceMethodCall from a method id, a server, parameters and return types and
 * starts it in one of three styles: fire-and-forget, with an event handler, or as a task.
 * Convenience overloads wrap a single parameter or return type into an array and forward to the
 * fuller overloads. The handler path subscribes to completion and failure before starting, and
 * turns either outcome into an AsyncCallEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.CommManagers
{
	public static class SimplifiedServiceCall
	{
		public static void AsyncCall(MethodId methodId, IServer server, params object[] parameters)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, server);
			method.StartAsync();
		}

		public static void AsyncCall(MethodId methodId, IServer server, object[] parameters, Type returnType)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, returnType, server);
			method.StartAsync();
		}

		public static void AsyncCall(MethodId methodId, IServer server, object[] parameters,
			EventHandler<AsyncCallEventArgs> callHandler)
		{
			StartAsync(new CasinoServiceMethodCall(methodId, parameters, server), callHandler);
		}

		public static CasinoServiceMethodCall AsyncCall(MethodId methodId, IServer server, object[] parameters,
			Type returnType, EventHandler<AsyncCallEventArgs> callHandler)
		{
			return AsyncCall(methodId, server, parameters, new[] { returnType }, callHandler);
		}

		/// <summary>
		/// The single parameter becomes a one-element array and goes to the overload that takes an
		/// array and a handler.
		/// </summary>
		public static void AsyncCall(MethodId methodId, IServer server, object parameter, EventHandler<AsyncCallEventArgs> callHandler)
		{
			AsyncCall(methodId, server, new[] { parameter }, callHandler);
		}

		public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, object parameter, Type returnType)
		{
			return AsyncCallTask(methodId, server, new[] { parameter }, returnType);
		}

		public static void AsyncCall(MethodId methodId, IServer server, Type returnType, EventHandler<AsyncCallEventArgs> callHandler)
		{
			AsyncCall(methodId, server, new object[] { }, returnType, callHandler);
		}

		public static void AsyncCall(MethodId methodId, IServer server, EventHandler<AsyncCallEventArgs> callHandler)
		{
			AsyncCall(methodId, server, new object[] { }, callHandler);
		}

		public static void AsyncCall(MethodId methodId, IServer server, object[] parameters,
			IReadOnlyList<Type> returnTypes)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, returnTypes.ToList(), server);
			method.StartAsync();
		}

		public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, object[] parameters,
			IReadOnlyList<Type> returnTypes)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, returnTypes.ToList(), server);
			return Call(method);
		}


		public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, object[] parameters, Type returnType)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, returnType, server);
			return Call(method);
		}

		public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, Type returnType)
		{
			// Passes null parameters for a method without arguments, whereas the callback
			// overloads pass an empty array.
			var method = new CasinoServiceMethodCall(methodId, null, returnType, server);
			return Call(method);
		}

		public static Task<AsyncCallEventArgs> AsyncCallTask(MethodId methodId, IServer server, params object[] parameters)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, server);
			return Call(method);
		}

		/// <summary>
		/// The task comes from the wrapper, which maps completion and faults to AsyncCallEventArgs.
		/// </summary>
		private static Task<AsyncCallEventArgs> Call(CasinoServiceMethodCall methodCall)
		{
			return new CasinoServiceMethodCallTaskWrapper(methodCall).Call();
		}

		/// <summary>
		/// Returns the started call so the caller can abort it or subscribe to its progress.
		/// </summary>
		public static CasinoServiceMethodCall AsyncCall(MethodId methodId, IServer server, object[] parameters,
			IReadOnlyList<Type> returnTypes, EventHandler<AsyncCallEventArgs> callHandler)
		{
			var method = new CasinoServiceMethodCall(methodId, parameters, returnTypes.ToList(), server);
			StartAsync(method, callHandler);
			return method;
		}

		public static void StartAsync(CasinoServiceMethodCall method, EventHandler<AsyncCallEventArgs> callHandler)
		{
			// Handlers are attached before StartAsync, so a call that finishes quickly still
			// reaches the callback.
			method.CallCompleted += obj =>
			{
				var logicErrors = method.LogicErrors;
				// Logic errors take precedence: if any exist, the handler receives them and no
				// objects.
				var asyncCallEventArgs = logicErrors.Any()
					? new AsyncCallEventArgs(logicErrors)
					: new AsyncCallEventArgs(method.ReturnedObjects, method.ChangedObjects, method.TotalRecords, method.QueryId);
				// A null handler is allowed; the call still runs.
				callHandler?.Invoke(method, asyncCallEventArgs);
			};

			method.CallFailed += (obj) =>
			{
				// Failures reach the same handler with the exception list, so callers tell the
				// outcomes apart by which list is non-empty.
				var eventArgs = new AsyncCallEventArgs(obj.ErrorList);
				callHandler?.Invoke(method, eventArgs);
			};

			method.StartAsync();
		}
	}
}
