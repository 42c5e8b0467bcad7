/*
 * Contract for a running call: a progress value that may be null, and cancellation.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public interface ILongTimeCallService
    {
        double? Progress { get; }

        void CancelCall();
    }
}
