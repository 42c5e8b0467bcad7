/*
 * Extension methods that map deposit page payment methods to and from their transport types. Two
 * kinds are handled: a payment-system method and the last-used option. Any other type throws
 * TorsatraException in either direction. The sequence overloads treat a null sequence as empty and
 * map lazily, so errors appear only when the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Page;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage.Transport
{
    public static class TransportConverter
    {
        public static IEnumerable<Page.PaymentMethod> Create(this IEnumerable<TBaseDepositPagePaymentMethod> transport)
        {
            // Select is deferred, so an unknown type throws only when the caller enumerates the
            // result.
            return transport?.Select(Create) ?? Enumerable.Empty<Page.PaymentMethod>();
        }

        private static Page.PaymentMethod Create(this TBaseDepositPagePaymentMethod transport)
        {
            switch (transport)
            {
                case TPaymentSystemDepositPagePaymentMethod method:
                    // Logo and enabledOnServer are read only from the transport. The reverse
                    // mapping writes just guid and show.
                    return new PaymentSystemPaymentMethod(method.guid.GetBaseGUID(), method.logo, method.enabledOnServer)
                    {
                        IsShown = transport.show,
                    };
                // The discard pattern matches on the type alone, since this transport carries only
                // the show flag.
                case TLastUsedDepositPagePaymentMethod _:
                    return new LastUsetPaymentMethod
                    {
                        IsShown = transport.show,
                    };
                default:
                    throw new TorsatraException($"Unknown payment method type {transport.GetType()}");
            }
        }

        public static IEnumerable<TBaseDepositPagePaymentMethod> ConvertToTransport(this IEnumerable<Page.PaymentMethod> methods)
        {
            return methods?.Select(ConvertToTransport) ?? Enumerable.Empty<TBaseDepositPagePaymentMethod>();
        }

        private static TBaseDepositPagePaymentMethod ConvertToTransport(this Page.PaymentMethod method)
        {
            switch (method)
            {
                // Only the payment system's id and the shown flag are written back.
                case PaymentSystemPaymentMethod paymentSystem:
                    return new TPaymentSystemDepositPagePaymentMethod
                    {
                        guid = paymentSystem.Id.PrepareGuid(),
                        show = method.IsShown
                    };
                case LastUsetPaymentMethod _:
                    return new TLastUsedDepositPagePaymentMethod
                    {
                        show = method.IsShown
                    };
                default:
                    throw new TorsatraException($"Unknown payment method type {method.GetType()}");
            }
        }
    }
}
