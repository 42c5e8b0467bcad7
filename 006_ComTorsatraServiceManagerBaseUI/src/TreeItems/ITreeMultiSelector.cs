/*
 * Contract for a tree selector exposing its items and selected keys.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BaseUI.TreeItems
{
    public interface ITreeMultiSelector
    {
        IReadOnlyList<TreeItem> Items { get; }

        IReadOnlyList<object> SelectedKeys { get; set; }
    }
}
