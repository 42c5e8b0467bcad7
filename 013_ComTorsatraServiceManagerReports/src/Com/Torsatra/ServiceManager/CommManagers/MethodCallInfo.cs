/*
 * Describes one step of a serial load: the method to call, its parameters, the expected return
 * types and an optional callback that receives that step's result. The single-type constructors
 * wrap the type in a one-element array. The OnComplete setter replaces whatever handler was
 * attached before.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
	public class MethodCallInfo
	{
		private readonly MethodId methodId;
		private readonly object[] parameters;
		private readonly IReadOnlyList<Type> types;
		public event Action<AsyncCallEventArgs> onComplete;

		public MethodCallInfo(MethodId methodId, object[] parameters, Type type, Action<AsyncCallEventArgs> onComplete) : this(methodId, parameters, type)
		{
			this.onComplete = onComplete;
		}

		public MethodCallInfo(MethodId methodId, object[] parameters, Type type) : this(methodId, parameters, new[] {type})
		{
		}

		public MethodCallInfo(MethodId methodId, object[] parameters, IReadOnlyList<Type> types)
		{
			this.methodId = methodId;
			this.parameters = parameters;
			this.types = types;
		}

		public object[] Parameters
		{
			get { return parameters; }
		}

		public MethodId MethodId
		{
			get { return methodId; }
		}

		public Action<AsyncCallEventArgs> OnComplete
		{
			get { return onComplete; }
			set { onComplete = value; }
		}

		public IReadOnlyList<Type> Types
		{
			get { return types; }
		}
	}
}
