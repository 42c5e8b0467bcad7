/*
 * Immutable outcome of a service call: a value, whether it loaded, and error text, which stays
 * empty unless a subclass passes one to the protected constructor.
 */
namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class CallResult<T>
    {
        public CallResult(T value) : this(isLoaded: true, value) { }

        public CallResult(bool isLoaded, T value) : this(isLoaded, value, string.Empty) { }

        protected CallResult(bool isLoaded, T value, string error)
        {
            IsLoaded = isLoaded;
            Value = value;
            Error = error;
        }

        public bool IsLoaded { get; }

        public T Value { get; }

        public string Error { get; }

        public static CallResult<T> Empty => new CallResult<T>(isLoaded: false, default(T));
    }
}
