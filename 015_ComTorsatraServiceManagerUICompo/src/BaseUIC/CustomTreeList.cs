using DevExpress.XtraTreeList;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// A tree list that can hide the check boxes of its root nodes.
    /// </summary>
    public class CustomTreeList : TreeList
    {
        public CustomTreeList()
        {
            CustomDrawNodeCheckBox += OnCustomDrawNodeCheckBox;
        }

        public bool ShowRootNodeCheckBox { get; set; } = true;

        private void OnCustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
        {
            // A handled event draws nothing, so the root node shows no check box.
            if (!ShowRootNodeCheckBox && e.Node.ParentNode == null)
            {
                e.Handled = true;
            }
        }
    }
}
