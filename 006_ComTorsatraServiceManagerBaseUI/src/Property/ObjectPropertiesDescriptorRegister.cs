/*
 * Process-wide singleton that maps an object type to the IObjectPropertiesDescriptor type
 * registered for it. It stores types, not instances, and a lookup matches the exact type only,
 * returning null when nothing is registered.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.Property
{
    public class ObjectPropertiesDescriptorRegister
    {
        private readonly IDictionary<Type, Type> descriptorTypes = new Dictionary<Type, Type>();

        private static readonly object mutex = new object();

        private static ObjectPropertiesDescriptorRegister instance;

        public static ObjectPropertiesDescriptorRegister Instance
        {
            get
            {
                // The inner check under the lock keeps two threads that both saw null from each
                // creating a register.
                if (instance == null)
                {
                    lock (mutex)
                    {
                        if (instance == null)
                        {
                            instance = new ObjectPropertiesDescriptorRegister();
                        }
                    }
                }
                return instance;
            }
        }

        public void Register<T, V>() where V : IObjectPropertiesDescriptor
        {
            // Registering the same T twice throws, since Dictionary.Add rejects duplicate keys.
            this.descriptorTypes.Add(typeof(T), typeof(V));
        }

        public Type GetDescriptorType(Type objectType)
        {
            if (!this.descriptorTypes.ContainsKey(objectType))
            {
                return null;
            }
            return this.descriptorTypes[objectType];
        }
    }
}
