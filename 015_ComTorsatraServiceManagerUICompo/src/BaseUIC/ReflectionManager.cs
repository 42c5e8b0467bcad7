/*
 * Routes property-metadata and preference-key lookups through one static extractor factory that
 * the hosting application sets. Every lookup asks the factory for an extractor by object type and
 * its server or servers, then calls a single method on it. Until
 * SetObjectsPropertiesExtractorFactory has been called, the field is null and every lookup throws.
 * Two further helpers compare property descriptors with the CLR properties of an object to detect
 * read-only members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Класс обеспечивает быстрый доступ к информации полученной с помощью рефлекшена.
    /// Используется для повышения производительности GUI.
    /// </summary>
    public static class ReflectionManager
    {
        private static IObjectsPropertiesExtractorFactory objectsPropertiesExtractorFactory;

        //can be set by a parent App 
        public static void SetObjectsPropertiesExtractorFactory(IObjectsPropertiesExtractorFactory value)
        {
            objectsPropertiesExtractorFactory = value;
        }

        public static PropertyDescriptorCollection GetPropertyDescriptorCollection(IViewObject viewObj) =>
            objectsPropertiesExtractorFactory.GetExtractor(viewObj.GetType(), viewObj.Server).GetProperties();

        public static PropertyDescriptorCollection GetPropertyDescriptorCollection(Type type, IReadOnlyList<IServer> servers) =>  
            objectsPropertiesExtractorFactory.GetExtractor(type, servers).GetProperties();

        public static IObjectPropertiesDescriptor GetPropertiesDescriptor(Type type, IReadOnlyList<IServer> servers) =>
            objectsPropertiesExtractorFactory.GetExtractor(type, servers).GetPropertiesDescriptor();

        public static IObjectPropertiesDescriptor GetPropertiesDescriptor(Type type, IServer server) =>
            objectsPropertiesExtractorFactory.GetExtractor(type, server).GetPropertiesDescriptor();

        public static string GetObjPreferenceKey(BLBase obj) =>
            objectsPropertiesExtractorFactory.GetExtractor(obj.GetType(), obj.Server).GetPreferenceKey();

        public static string GetTypePreferenceKey(Type type, IReadOnlyList<IServer> servers) =>
            objectsPropertiesExtractorFactory.GetExtractor(type, servers).GetPreferenceKey();

        /// <summary>
        /// Проверяет все ли property объекта read-only.
        /// </summary>
        /// <param name="viewObj"></param>
        /// <returns></returns>
        public static bool IsReadOnlyObject(IViewObject viewObj)
        {
            // Returns false at the first property that has a writable CLR property and a
            // descriptor that is not read-only. Entries that are not PropertyDescriptors are
            // skipped, and an object with no properties counts as read-only.
            var props = GetPropertyDescriptorCollection(viewObj);
            foreach (var item in props)
            {
                var propertyDescriptor = item as PropertyDescriptor;
                if (propertyDescriptor == null)
                {
                    continue;
                }
                if (viewObj.GetType().GetProperty(propertyDescriptor.Name).CanWrite && !propertyDescriptor.IsReadOnly)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Проверяет нет ли у объекта metod set для property.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static bool IsPropertyWithNoSetter(object obj, string propertyName)
        {
            // Only public instance properties are looked up. An ambiguous name, such as one hidden
            // by a derived class, is logged and reported as having a setter, as is a name that
            // does not exist.
            PropertyInfo propertyInfo;
            try
            {
                propertyInfo = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            }
            catch (AmbiguousMatchException e)
            {
                MessageHelper.LogGUIError(
                    "Unable to get property info. " + e.Message + ". Class : " + obj.GetType().Name +
                    ". Property : " + propertyName, e);
                return false;
            }
            if (propertyInfo == null)
            {
                return false;
            }
            return !propertyInfo.CanWrite;
        }
    }
}
