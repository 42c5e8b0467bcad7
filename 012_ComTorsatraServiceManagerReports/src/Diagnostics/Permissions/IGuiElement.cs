/*
 * A GUI element identified by name and path, with its element type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.Permissions
{
    public interface IGuiElement
    {
        string Name
        {
            get;
        }
        
        GuiElementType Type
        {
            get;
        }
        
        string Path
        {
            get;
        }
    }
}
