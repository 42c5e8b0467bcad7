/*
 * Describes the update settings read from an XML document whose root element is SiriusConfig,
 * which XmlSerializer maps onto string properties through the XmlElement names. Alongside it sit
 * string constants that repeat those element names and a three-state loading status enum.
 */
using System.Xml.Serialization;

namespace Com.Torsatra.ServiceManager.AutoUpdater
{
    [XmlRoot("SiriusConfig")]
    public class ClientUpdateInfo
    {
        private string _componentsUrl;
        private string _componentsVersion;
        private string _applicationUrl;
        private string _applicationVersion;
        private string _applicationBranch;
        public string frameworkVersion;

        [XmlElement("ComponentsUrl")]
        public string ComponentsUrl
        {
            get => _componentsUrl;
            set => _componentsUrl = value;
        }
        [XmlElement("ComponentsVersion")]
        public string ComponentsVersion
        {
            get => _componentsVersion;
            set => _componentsVersion = value;
        }
        [XmlElement("ApplicationUrl")]
        public string ApplicationUrl
        {
            get => _applicationUrl;
            set => _applicationUrl = value;
        }
        [XmlElement("ApplicationVersion")]
        public string ApplicationVersion
        {
            get => _applicationVersion;
            set => _applicationVersion = value;
        }
        [XmlElement("ApplicationBranch")]
        public string ApplicationBranch
        {
            get => _applicationBranch;
            set => _applicationBranch = value;
        }
        /// <summary>
        /// The property name is shorter than its element: XmlSerializer reads and writes
        /// ApplicationLauncherUrl, not AppLauncherUrl, so renaming the property leaves the XML
        /// format unchanged.
        /// </summary>
        [XmlElement("ApplicationLauncherUrl")]
        public string AppLauncherUrl { get; set; }

        [XmlElement("ApplicationLauncherVersion")]
        public string AppLauncherVersion { get; set; }
        [XmlElement("FrameworkRuntime")]
        public string FrameworkRuntime { get; set; }
        [XmlElement("FrameworkVersion")]
        public string FrameworkVersion { get; set; }
        
    }

    /// <summary>
    /// Element names as plain strings, matching the XmlElement names above; PASSWORD has no
    /// counterpart property in ClientUpdateInfo, so that element is not captured by its
    /// serialization.
    /// </summary>
    internal static class ClientUpdateConsts
    {
        public const string SIRIUS_CONFIG                    = "SiriusConfig";
        public const string COMPONENTS_URL                   = "ComponentsUrl";
        public const string COMPONENTS_VERSION               = "ComponentsVersion";
        public const string APPLICATION_URL                  = "ApplicationUrl";
        public const string APPLICATION_VERSION              = "ApplicationVersion";
        public const string PASSWORD                         = "Password";
        public const string APPLICATION_BRANCH               = "ApplicationBranch";
        public const string APPLICATION_LAUNCHER_URL         = "ApplicationLauncherUrl";
        public const string APPLICATION_LAUNCHER_VERSION     = "ApplicationLauncherVersion";
        public const string FRAMEWORK_RUNTIME                = "FrameworkRuntime";
        public const string FRAMEWORK_VERSION                = "FrameworkVersion";

    }

    /// <summary>
    /// Values are fixed explicitly at 0, 1 and 2, so any stored or compared numeric value stays
    /// stable if members are reordered.
    /// </summary>
    internal enum LoadingServerStatus
    {
        progress = 0,
        success = 1,
        failed = 2
    }

}
