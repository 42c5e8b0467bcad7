/*
 * Adapts a BaseMethodCall's events to a Task. Call starts the method call asynchronously and
 * returns a task, which the first CallCompleted or CallFailed settles with GetResult or
 * GetFaultResult; the handlers are then unhooked.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public abstract class BaseMethodCallTaskWrapper<T, V> : IDisposable
        where V : BaseMethodCall
    {
        [NotNull]
        protected readonly V methodCall;

        private TaskCompletionSource<T> taskCompletionSource;

        protected BaseMethodCallTaskWrapper(V methodCall)
        {
            this.methodCall = methodCall;
            AttachHandlers();
        }

        private void AttachHandlers()
        {
            methodCall.CallCompleted += OnCallCompleted;
            methodCall.CallFailed += OnCallFailed;
        }

        [NotNull]
        public Task<T> Call()
        {
            // This must be set before the method call raises any event, because both handlers use
            // it.
            taskCompletionSource = new TaskCompletionSource<T>();
            methodCall.StartAsync();
            return taskCompletionSource.Task;
        }

        private void OnCallCompleted(BaseMethodCall sender)
        {
            taskCompletionSource.TrySetResult(GetResult());
            Dispose();
        }

        private void OnCallFailed(BaseMethodCall sender)
        {
            // Failure still completes the task normally, with a fault value, instead of faulting
            // it. Dispose runs after the first event, so the wrapper serves one Call only.
            taskCompletionSource.TrySetResult(GetFaultResult(sender.ErrorList));
            Dispose();
        }

        protected abstract T GetResult();

        protected abstract T GetFaultResult(IReadOnlyList<Exception> exceptions);

        public virtual void Dispose()
        {
            methodCall.CallCompleted -= OnCallCompleted;
            methodCall.CallFailed -= OnCallFailed;
        }
    }
}
