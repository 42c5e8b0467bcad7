/*
 * In-memory counterparts of the serialized types, produced by GuiElementsGenerator. Each element
 * holds permission strings rather than ids, and every property is set once in the constructor and
 * exposed read-only.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions
{
    public class SmAdminPermissions
    {
        public List<SmGuiElement> GuiElements { get; set; }
    }

    public class SmGuiElement : IGuiElement
    {
        public SmGuiElement(GuiElementType type, string name, string path, ICollection<string> permissionIds)
        {
            Type = type;
            Name = name;
            Path = path;
            PermissionIds = permissionIds;
        }

        public GuiElementType Type { get; }

        public string Name { get; }

        public string Path { get; }

        public ICollection<string> PermissionIds { get; }
    }
}
