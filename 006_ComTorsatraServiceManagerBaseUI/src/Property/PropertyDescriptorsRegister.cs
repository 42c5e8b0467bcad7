/*
 * Process-wide singleton that maps a reference type to the IPropertyDescriptor type registered for
 * it. It stores types rather than instances, and it is built the same way as the object descriptor
 * register.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    public class PropertyDescriptorsRegister
    {
        private readonly IDictionary<Type, Type> descriptorTypes = new Dictionary<Type, Type>();

        private static readonly object mutex = new object();

        private static PropertyDescriptorsRegister instance;

        public static PropertyDescriptorsRegister Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new PropertyDescriptorsRegister();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The class constraint limits keys to reference types; a second registration of the same T
        /// throws from Dictionary.Add.
        /// </summary>
        public void Register<T, V>() where T : class where V : IPropertyDescriptor
        {
            this.descriptorTypes.Add(typeof(T), typeof(V));
        }

        public Type GetDescriptor(Type type)
        {
            // Exact-type lookup: unregistered types, including subclasses of registered ones, give
            // null.
            if (!this.descriptorTypes.ContainsKey(type))
            {
                return null;
            }
            return this.descriptorTypes[type];
        }
    }
}
