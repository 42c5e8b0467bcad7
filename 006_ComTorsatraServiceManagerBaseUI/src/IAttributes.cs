/*
 * Class and field markers read by reflection: a version string, paging on or off, and the
 * transport type of a filter class.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Inherited defaults to true here, so subclasses report the same version unless they declare
    /// their own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ClassVersionAttribute : Attribute
    {
        public ClassVersionAttribute(string version)
        {
            Version = version;
        }

        public string Version { get; }

        public override string ToString()
        {
            return Version;
        }
    }

    /// <summary>
    /// Inherited = false means a subclass is not marked unless it carries the attribute itself. The
    /// same applies to NoPaging.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class PagingAttribute : Attribute
    {
        public PagingAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class NoPagingAttribute : Attribute
    {
        public NoPagingAttribute()
        {
        }
    }

    /// <summary>
    /// Names the transport type a filter class sends to the server.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TransportTypeAttribute : Attribute
    {
        public TransportTypeAttribute(Type transportType)
        {
            TransportType = transportType;
        }

        public Type TransportType { get; }
    }
}
