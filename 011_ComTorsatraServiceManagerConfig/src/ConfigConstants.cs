/*
 * Absolute XPath locations of each config section inside the main XML file. Every one starts at
 * the document element main, which the path builder expects to exist rather than create.
 */
namespace Com.Torsatra.ServiceManager.Config
{
    internal static class ConfigConstants
    {
        public static readonly string XmlPath_Authentication = "/main/authentication";
        public static readonly string XmlPath_Window = "/main/window";
        public static readonly string XmlPath_Mail = "/main/mail";
        public static readonly string XmlPath_DefServers = "/main/defservers";
        public static readonly string XmlPath_TimeZone = "/main/timezone";
        public static readonly string XmlPath_Settings = "/main/settings";
        public static readonly string XmlPath_AutoUpdater = "/main/autoupdater";
    }
}
