/*
 * Contracts for producing transport objects: an untyped one, and single or array forms typed to a
 * TBaseTransportObject subclass.
 */
namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    public interface ITransportable
    {
        object GetTransport();
    }
    public interface ITransportable<T> where T:TransportLayer.TBaseTransportObject
    {
        T CreateTransport();
    }

    public interface ITransportableArray<T> where T : TransportLayer.TBaseTransportObject
    {
        T[] CreateTransport();
    }
}
