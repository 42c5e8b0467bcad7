/*
 * Reads an AdminPermissions file into the serializable Permissions types.
 */
using System.Xml;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics
{
    public static class XmlAdminPermissionsProcessor
    {
        public static AdminPermissions GetPermissions(string fileName)
        {
            var path = fileName;
            // DTD parsing must be enabled because the reader's default, Prohibit, throws on a
            // DOCTYPE. The null resolver stops external DTDs and entities from being fetched.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(path, settings))
            {
                var serializer = new XmlSerializer(typeof(AdminPermissions));
                return (AdminPermissions)serializer.Deserialize(reader);
            }
        }
    }
}
