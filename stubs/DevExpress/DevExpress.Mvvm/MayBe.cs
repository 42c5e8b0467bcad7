// Stand-in for the DevExpress type DevExpress.Mvvm.MayBe (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Mvvm
{
    /// <summary>Null-safe calls on a value.</summary>
    public static class MayBe
    {
        /// <summary>The evaluator's result for a value, or the default for null.</summary>
        public static TResult With<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator) where TInput : class
        {
            return input == null ? default(TResult) : evaluator(input);
        }
    }
}
