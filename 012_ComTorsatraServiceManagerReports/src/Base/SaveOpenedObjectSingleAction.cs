/*
 * Opens the selected object for editing. When the user holds the needed permissions, it also
 * registers itself as the saver that later sends the object back through a server method call.
 * GetObject may swap the selected object first, and the swapped object is the one that is checked,
 * opened and saved. Save builds the call from SaveMethodId, GetSaveParameters and a list of
 * preferred types, then optionally reloads the whole report.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    internal abstract class SaveOpenedObjectSingleAction : SingleSelectionAction, ISaver
    {
        /// <summary>
        /// Set only by the two-argument Execute, and only when FullReloadAfterSave is true. Save
        /// reads it under the same condition, so that Execute must have run on this instance first.
        /// </summary>
        private IController controller;
        
        protected abstract MethodId SaveMethodId { get; }
        
        protected virtual Type ObjectType { get; }
        
        protected virtual IReadOnlyList<Type> AdditionalTypes { get; }
        
        protected virtual bool FullReloadAfterSave => false;


        protected override void Execute(BLBase selectedObject, IController controller)
        {
            if (FullReloadAfterSave)
            {
                this.controller = controller;
            }

            base.Execute(selectedObject, controller);
        }

        protected override void Execute(BLBase selectedObject)
        {
            selectedObject = GetObject(selectedObject);
            if (PermissionsUtils.Check(GetPermissions(), selectedObject.Server))
            {
                ActionManager.Instance.SaveAction.RegisterSaver(selectedObject, this);
                OpenObjectManager.Instance.OpenObject(selectedObject);
            }
            else
            {
                // Without the permissions no saver is registered, so the object is opened with the
                // true flag and no save is routed here.
                OpenObjectManager.Instance.OpenObject(selectedObject, true);
            }
        }

        /// <summary>
        /// Sometimes we need to saved on additional level (e.g. change player status is set on the node for the object)
        /// So make sure the correct object gets send back
        /// </summary>
        protected virtual BLBase GetObject(BLBase selectedObject)
        {
            return selectedObject;
        }

        public void Save(BLBase obj)
        {
            new CasinoServiceMethodCall(SaveMethodId, GetSaveParameters(obj), GetPreferredTypes(obj), obj.Server).Call();

            if (FullReloadAfterSave)
            {
                controller.CurrentReportContext.Reload();
            }
        }

        private IReadOnlyList<Type> GetPreferredTypes(BLBase obj)
        {
            // ObjectType comes first, or the object's runtime type when ObjectType is null. For
            // example, with ObjectType null and AdditionalTypes holding two types, the list has
            // three entries with the runtime type first.
            List<Type> result = new List<Type>{ObjectType ?? obj.GetType()};

            if (AdditionalTypes != null)
            {
                result.AddRange(AdditionalTypes);
            }

            return result;
        }

        protected virtual object[] GetSaveParameters(BLBase obj)
        {
            return new object[] { obj };
        }
    }
}
