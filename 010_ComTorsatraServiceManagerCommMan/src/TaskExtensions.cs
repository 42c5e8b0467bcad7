/*
 * Continuations that pass errors to MessageHelper.ProcessErrorAsync instead of leaving them in the
 * returned task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public static class TaskExtensions
    {
        public static Task HandledContinueWith<T>(this Task<T> task, Action<T> action)
        {
            return task.ContinueWith(t => Process(t, action));
        }

        public static Task HandledContinueWhenAll(this TaskFactory taskFactory,
            ICollection<Task> tasks, Action<Task[]> action)
        {
            return taskFactory.ContinueWhenAll(tasks.ToArray(), t => Process(t, action));
        }

        private static void Process(Task[] tasks, Action<Task[]> action)
        {
            try
            {
                // The action gets every task, faulted ones included, and must check their states
                // itself.
                action(tasks);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessErrorAsync(exception);
            }
        }

        private static void Process<T>(Task<T> task, Action<T> action)
        {
            try
            {
                // Reading Result of a faulted or canceled task throws AggregateException, which is
                // handled here like an error from the action.
                action(task.Result);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessErrorAsync(exception);
            }
        }
    }
}
