/*
 * Builds version strings for business-logic types through the single Instance. Each string is a
 * global version, chosen by whether the type derives from BLBase or BLBaseFilter, followed by the
 * type's own version.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public class VersionController
    {
        //reporting BL version
        private const string GLOBAL_REPORT_VERSION = "20.2";
        //filtering BL version
        private const string GLOBAL_FILTER_VERSION = "20.2";
        //default BL version
        private const string DEFAULT_CLASS_VERSION = "0.0";

        public static VersionController Instance { get; } = new VersionController();
        private VersionController() {}
        
        private string GetClassVersion(Type typeObj)
        {
            // Inherited attributes count, so a subclass without its own ClassVersionAttribute
            // takes its base class's version; if several are found, the first one returned is
            // used.
            object[] attr = typeObj.GetCustomAttributes(typeof (ClassVersionAttribute), true);

            if (attr.Length == 0)
            {
                return DEFAULT_CLASS_VERSION;
            }
            
            return ((ClassVersionAttribute) attr.First()).Version;
        }

        public string GetClassVersionFull(Type typeObj)
        {
            var version = typeof (BLBase).IsAssignableFrom(typeObj)
                ? GLOBAL_REPORT_VERSION
                : typeof (BLBaseFilter).IsAssignableFrom(typeObj)
                    ? GLOBAL_FILTER_VERSION
                    : throw new TorsatraException("Unsupported type: " + typeObj);

            return version + "." + GetClassVersion(typeObj);
        }
    }
}
