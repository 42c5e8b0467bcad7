/*
 * Defines the arguments passed to actions and the abstract base that every concrete action derives
 * from. Subclasses supply a caption and an Execute body, and may override the key gesture, the
 * permission name or the test-only flag. Callers first ask CheckActionState, which gives Enabled
 * only when the controller's current server is authorized. They then run Call, which records the
 * caption as the current action in UserGUIContext while Execute runs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.UIComponents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Carries the controller an action works against and whether the action was invoked from the
    /// tree.
    /// </summary>
    public class ActionArgs
    {
        public ActionArgs(IController controller, bool callFromTree)
        {
            Controller = controller;
            CallFromTree = callFromTree;
        }

        public IController Controller { get; }

        public bool CallFromTree { get; }
    }

    /// <summary>
    /// Base class for actions. Abstract and virtual members are:
    /// 
    ///     abstract GetCaption    -- the Action's caption.
    ///     abstract Execute       -- the method that executes the action.
    ///     
    ///     virtual GetPermissions -- permissions required by the Action.
    ///     virtual KeyGesture     -- default key gesture of the Action.
    /// </summary>
    public abstract class ActionBase : IAction, ITreeConfigActionItem
    {
		public virtual bool IsTestOnly()
		{
			return false;
		}

		#region Abstract members

		public abstract string GetCaption();
		
		protected abstract void Execute(ActionArgs args);

        #endregion

        #region Virtual members

        public virtual string KeyGesture
        {
            get { return String.Empty; }
        }
               
        /// <summary>
        /// Default implementation for authorization
        /// </summary>
        protected virtual String Permission
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// A non-empty Permission yields a PermissionsInfo for that one permission; an empty one
        /// yields the parameterless PermissionsInfo.
        /// </summary>
        public virtual PermissionsInfo GetPermissions()
        {
            if (!String.IsNullOrEmpty(Permission))
                return new PermissionsInfo(Permission);
            return new PermissionsInfo();
        }

        #endregion

        public virtual ActionState CheckActionState(ActionArgs args)
        {
            // The authorization check runs under the grid navigator's mutex; overrides decide
            // their own locking.
            lock (args.Controller.GridNavigator.mutex)
            {
                return args.Controller.CurrentServer.IsAuthorized ? ActionState.Enabled : ActionState.NotAuthorized;
			}
        }

        public void Call(ActionArgs args)
        {
            // The caption is stored under the ACTION key before Execute runs and is replaced by
            // "(no action)" after Execute returns.
            UserGUIContext.Records[UserGUIContext.ACTION] = this.GetCaption();
            Execute(args);
            UserGUIContext.Records[UserGUIContext.ACTION] = "(no action)";
        }

        public static bool IsDeletedInList(IReadOnlyList<BLBase> innerList)
        {
            // True if any object in the list is marked Deleted; an empty list gives false.
            return innerList.Any(obj => obj.StatusState == ObjectStatus.Deleted);
        }
    }
}
