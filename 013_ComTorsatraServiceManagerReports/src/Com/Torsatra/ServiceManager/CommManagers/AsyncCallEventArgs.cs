/*
 * Carries the outcome of an asynchronous service call to its handler in one of three shapes:
 * exceptions, logic errors or loaded objects. Each constructor fills the collections it does not
 * receive with empty arrays, so handlers can read every list without null checks. Only the objects
 * constructor sets IsLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
	public class AsyncCallEventArgs : EventArgs
	{
		public AsyncCallEventArgs(IReadOnlyList<Exception> errors)
		{
			// Both error-list constructors reject null, while the objects constructor turns null
			// lists into empty ones.
			if (errors == null)
				throw new ArgumentNullException(nameof(errors));
			Errors = errors.ToArray();
			Objects = new object[0];
			ChangedObjects = new BLBase[0];
			LogicErrors = new BLLogicError[0];
		}

		public AsyncCallEventArgs(IReadOnlyList<BLLogicError> logicErrors)
		{
			if (logicErrors == null)
				throw new ArgumentNullException(nameof(logicErrors));
			LogicErrors = logicErrors.ToArray();
			Errors = new Exception[0];
			Objects = new object[0];
			ChangedObjects = new BLBase[0];
		}

		public AsyncCallEventArgs(IReadOnlyList<object> objects, IReadOnlyList<BLBase> changedObjects = null, long totalRecords = 0, string queryId = null)
		{
			IsLoaded = true;
			Objects = objects ?? new object[0];
			ChangedObjects = changedObjects ?? new BLBase[0];
			TotalRecords = totalRecords;
			Errors = new Exception[0];
			LogicErrors = new BLLogicError[0];
			QueryId = queryId;
		}

		public bool IsLoaded { get; }

		public IReadOnlyList<object> Objects { get; }

		public IReadOnlyList<BLBase> ChangedObjects { get; }

		public IReadOnlyList<BLLogicError> LogicErrors { get; }

		public IReadOnlyList<Exception> Errors { get; }

		public long TotalRecords { get; }

		public string QueryId { get; }
	}
}
