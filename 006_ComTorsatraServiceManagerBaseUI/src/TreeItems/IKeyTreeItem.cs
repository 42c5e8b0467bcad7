/*
 * Contract for a tree item with a key and a text value.
 */
namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    public interface IKeyTreeItem
    {
        object Key { get; }

        string Value { get; }
    }
}
