/*
 * Implements the "explore" action, which opens explorer views for objects linked from the selected
 * business objects. Its state check reflects over the first selected object's type for properties
 * marked ShowLinkButton whose type implements IExplorerLink. It uses the object's default explorer
 * when one is named, and otherwise the first such property. The action is enabled only if that
 * link can be shown for every selected object. The public Open overloads reduce to link lists that
 * the private static Open groups by explorer name and passes to ControllersManager in a single
 * call.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class OpenExplorerAction : SpecialAction
    {
        public override string GetCaption()
        {
            return Properties.Resources.EXPLORE;
        }

        public override ActionState CheckActionState(ActionArgs args)
        {
            // A non-Normal state from the base check is returned unchanged before any selection
            // checks.
            ActionState res = base.CheckActionState(args);
            if (res != ActionState.Normal)
                return res;
            IReadOnlyList<BLBase> list = args.Controller.SelectedObjects;
            bool enabled = (list.Count != 0)
                                    && (EnableExplore(list, args.Controller)
                                            && !IsDeletedInList(list));
            return enabled ? ActionState.Normal : ActionState.Disabled;
        }

        /// <summary>
        /// Chooses the link property from the first object's type only and applies it to the whole
        /// selection. It returns false when no eligible property exists, when a named default is
        /// not eligible, when the link is hidden from the server's faces admin, or when any
        /// object's link is null, hidden or the controller's root.
        /// </summary>
        private static bool EnableExplore(IReadOnlyList<BLBase> list, IController controller)
        {
            BLBase obj = list.First();
            var props = obj.GetType().GetProperties();
            var linkAttributes = new Dictionary<string, PropertyInfo>();
            foreach (var prop in props)
                if (prop.GetCustomAttributes(typeof(ShowLinkButtonAttribute), true).Length > 0 && typeof(IExplorerLink).IsAssignableFrom(prop.PropertyType))
                    linkAttributes.Add(prop.Name, prop);

            if (linkAttributes.Count == 0)
                return false; // no [ShowLinkButton] found

            PropertyInfo linkProp;
            // A default explorer counts only when DefaultExplorer is a non-empty string; otherwise
            // the first eligible property found by GetProperties is used.
            if (obj is BizLogic.Interfaces.IExplorable explorable && explorable.DefaultExplorer is string defaultName && defaultName != string.Empty)
            {
                if (!linkAttributes.ContainsKey(defaultName))
                    return false; // default [ShowLinkButton] was not found
                linkProp = linkAttributes[defaultName];
            }
            else
                linkProp = linkAttributes.First().Value;

            var attrs = (ShowLinkButtonAttribute)linkProp.GetCustomAttributes(typeof(ShowLinkButtonAttribute), true).First();

            // The admin restriction is taken from the first object's server, looked up by name.
            var adm = ServerManager.Instance.GetServer(obj.Server.ServerName).Admin;
            if (!attrs.ShowLinkForFacesAdmin && adm.IsFacesAdmin)
                return false;

            foreach (BLBase obj_ in list)
            {
                var value = (LinkValue)linkProp.GetValue(obj_, null);
                if (value == null || !value.Showlink || controller.IsRootObject(value))
                    return false;
            }
            return true;
        }

         public void Open(IReadOnlyList<BLBase> objects, IExplorerLink explorerLink, IController controller)
         {
             var explorerLinks = new List<IExplorerLink>() { explorerLink };
             Open(objects, explorerLinks, controller);
         }

        /// <summary>
        /// Does nothing for a null or empty selection or when the selection contains deleted
        /// objects.
        /// </summary>
        public void Open(IReadOnlyList<BLBase> objects, List<IExplorerLink> explorerLinks, IController controller)
        {
            if (objects == null || !objects.Any())
                return;
            if (IsDeletedInList(objects))
                return;

            Open(explorerLinks, controller);
        }

        /// <summary>
        /// Passes no controller, so the root-object check in the private Open is skipped.
        /// </summary>
        public static void Open(IExplorerLink explorerLink)
        {
            Open(new[] { explorerLink }, null);
        }

        /// <summary>
        /// Groups link GUIDs by explorer name, so links A and B for explorer "X" and C for "Y" give
        /// {"X":[A,B], "Y":[C]} and one NewControllers call. Only LinkValue links are filtered out,
        /// when hidden or, with a controller, when they are its root object. The wait cursor is
        /// restored in finally, including on the early return when no links remain.
        /// </summary>
        private static void Open(IEnumerable<IExplorerLink> explorerLinks, IController controller)
        {
            var mainWindow = Application.Current.MainWindow;
            var savedCursor = mainWindow.Cursor;

            try
            {
                mainWindow.Cursor = Cursors.Wait;
                var guidList = new Dictionary<string, BLGUIDList>();
                foreach (var explorerLink in explorerLinks)
                {
                    var linkvalue = explorerLink as LinkValue;
                    if (linkvalue != null && (!linkvalue.Showlink || (controller != null && controller.IsRootObject(linkvalue))))
                        continue;
                    if (!guidList.ContainsKey(explorerLink.Explorer))
                        guidList.Add(explorerLink.Explorer, new BLGUIDList());
                    guidList[explorerLink.Explorer].Add((BLBaseGUID)explorerLink.Guid);
                }
                if (guidList.Count == 0)
                    return;

                ControllersManager.Instance.NewControllers(guidList);
            }
            finally
            {
                Application.Current.MainWindow.Cursor = savedCursor;
            }
        }

        /// <summary>
        /// A null pdc means the default explorer is used if it resolves, otherwise the first
        /// eligible property in descriptor order, as in EnableExplore.
        /// </summary>
        public void Open(IReadOnlyList<BLBase> objects, PropertyDescriptor pdc, IController controller)
        {
            if (objects == null || !objects.Any())
                return;
            BLBase obj = objects.First();
            // Uses TypeDescriptor properties here, so the fallback choice follows the descriptor
            // collection's order.
            var props = TypeDescriptor.GetProperties(obj);
            if (pdc == null)
            {
                // Find custom "default explorer" of objects
                if (obj is BizLogic.Interfaces.IExplorable explorable && explorable.DefaultExplorer is string defaultName && defaultName != string.Empty)
                    pdc = props.Find(defaultName, false);
            }

            // The loop keeps running, but the pdc == null test keeps the first eligible
            // descriptor.
            if (pdc == null)
                foreach (PropertyDescriptor pdc_ in props)
                    if (pdc == null && pdc_?.Attributes[typeof(ShowLinkButtonAttribute)] != null && typeof(IExplorerLink).IsAssignableFrom(pdc_.PropertyType))
                        pdc = pdc_;

            // No eligible link property means nothing is opened.
            if (pdc == null)
                return;

            // Reads the link from every selected object through the chosen descriptor.
            var explorerLinks = objects.Select(selectedObject => (IExplorerLink) pdc.GetValue(selectedObject)).ToList();
            Open(objects, explorerLinks, controller);
        }

        protected override void Execute(ActionArgs args)
        {
            // The cast selects the PropertyDescriptor overload, so the default or first link
            // property is used.
            Open(args.Controller.SelectedObjects, (PropertyDescriptor)null, args.Controller);
        }
    }
}
