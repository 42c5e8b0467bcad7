/*
 * Contract for copying state from another instance of the implementing type.
 */
namespace Com.Torsatra.ServiceManager.Utils
{
	public interface ICopyState<T> where T : ICopyState<T>
	{
		void CopyState(T obj);
	}
}
