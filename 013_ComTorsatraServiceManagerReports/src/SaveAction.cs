/*
 * Maps objects to the savers that store them. DoSave looks up the saver for an object and marks
 * "Save object" in UserGUIContext while it runs. The action cannot be executed directly, so saving
 * goes through DoSave.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public class SaveAction : SpecialAction
    {
        private readonly IDictionary<object, ISaver> objList = new Dictionary<object, ISaver>();

        public void RegisterSaver(object obj, ISaver saver)
        {
            // The first saver registered for an object stays; later registrations for it are
            // ignored.
            if (!objList.ContainsKey(obj)) objList[obj] = saver;
        }

        public void UnRegisterSaver(object obj)
        {
            if (objList.ContainsKey(obj)) objList.Remove(obj);
        }

        /// <summary>
        /// Unregistered objects or a null saver make this a no-op.
        /// </summary>
        public void DoSave(BLBase obj)
        {
            if (!objList.ContainsKey(obj))
                return;
            ISaver saver = objList[obj];
            if (saver == null)
                return;
            UserGUIContext.Records[UserGUIContext.ACTION] = "Save object";
            saver.Save(obj);
            UserGUIContext.Records[UserGUIContext.ACTION] = "(no action)";
        }

        protected override void Execute(ActionArgs args)
        {
            throw new NotSupportedException();
        }
    }
}
