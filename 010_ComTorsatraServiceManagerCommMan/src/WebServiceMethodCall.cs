/*
 * Base web service call that turns the raw server reply into entries of returnedObjects.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public class WebServiceMethodCall : BaseServiceMethodCall
    {
        public WebServiceMethodCall(MethodId method, Type returnType, IServer server) 
            : base(method, returnType, server) { }

        protected WebServiceMethodCall(MethodId method, object[] parameters, Type returnType, IServer server) 
            : base(method, parameters, returnType, server) { }

        protected WebServiceMethodCall(MethodId method, IServer server) : base(method, server) { }

        protected override void AdaptResult(object resultObject, ServerConnect server)
        {
            // A null reply adds nothing, leaving the list as it was.
            if (resultObject == null)
            {
                return;
            }

            var type = resultObject.GetType();
            // Primitives and strings are kept as they are; decimal and DateTime are not primitive
            // and go to the factory.
            if (type.IsPrimitive || type == typeof(string))
            {
                returnedObjects.Add(resultObject);
                return;
            }

            // Any reference-type array such as string[] also matches through array covariance and
            // goes to CreateObjects.
            if (typeof(object[]).IsAssignableFrom(type))
            {
                var objs = (object[])resultObject;
                returnedObjects.AddRange(CreateObjects(objs, server));
                return;
            }

            var factoryCreatedObjects = BLObjectsFactory.Instance.CreateBlObjects(resultObject, server);
            returnedObjects.AddRange(factoryCreatedObjects);
        }
    }
}
