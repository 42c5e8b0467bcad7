/*
 * XML-serializable shapes of an AdminPermissions document: a root holding Permission entries and
 * GuiElement entries, where each element refers to permissions through PermissionRef idref
 * attributes. The root's lists carry no XmlElement attribute, so they read from wrapper
 * Permissions and GuiElements elements. The GuiElements struct instead writes its GuiElement
 * children directly under a single GuiElements root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions
{
    public class AdminPermissions 
    {
        public List<Permission> Permissions { get; set; }

        public List<GuiElement> GuiElements { get; set; }
    }

    public class GuiElement : IGuiElement
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public GuiElementType Type { get; set; }

        [XmlElement]
        public string Path { get; set; }

        [XmlElement("PermissionRef")]
        public PermissionRef[] PermissionRefs { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while reading.
        /// </summary>
        public GuiElement()
        {
        }

        public GuiElement(GuiElementType type, string name, string path, IEnumerable<string> permissionRefs)
        {
            Type = type;
            Name = name;
            Path = path;
            // Each string becomes a PermissionRef whose idref is that string; the sequence is
            // enumerated once here into an array.
            PermissionRefs = permissionRefs.Select(permissionRef => new PermissionRef {RefId = permissionRef}).ToArray();
        }
    }

    public struct GuiElements
    {
        [XmlElement("GuiElement")]
        public GuiElement[] Elements { get; set; }
    }

    public class Permission
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlElement]
        public string Features { get; set; }
    }

    public class PermissionRef
    {
        [XmlAttribute("idref")]
        public string RefId { get; set; }

        public override string ToString()
        {
            return RefId;
        }
    }
}
