/*
 * Adds a test-only server tree action that builds a permissions report for a server. Running it
 * hands the server to the logic class, which requests the admin permissions config through a
 * method call. The completion handler groups roles by group and marks each role permission by
 * whether the current admin login holds it. It also collects the admin permissions that no role
 * and no unassigned entry mentions, then saves everything as a reports map. The server must be a
 * ServerConnect, since the action and the completion handler both cast it.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Common;
using Com.Torsatra.ServiceManager.Utils;
using System.Linq;
using Com.Torsatra.ServiceManager.ReportsBase.Diagnostics;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics
{
   public class CreateReportsMapTestAction : ServerTreeAction
   {
      public override string GetCaption()
      {
         return "Create reports map";
      }

      /// <summary>
      /// Running the action requires the SM_APPLICATION_START permission key.
      /// </summary>
      protected override string Permission
      {
         get { return "SM_APPLICATION_START"; }
      }

      public override bool IsTestOnly()
      {
         return true;
      }

      protected override void Execute(IServer server)
      {
         var actionLogic = new CreateReportsMapTestActionLogic(
            (ServerConnect) server);
         actionLogic.Call();
      }
   }

   /// <summary>
   /// Keeps the target server between Call and the completion handler. The handler needs the server
   /// again, both for the admin's permissions and for building the map.
   /// </summary>
   public class CreateReportsMapTestActionLogic
   {
       private readonly IServer server;

       public CreateReportsMapTestActionLogic(IServer server)
       {
            this.server = server;
       }

      public void Call()
      {
         // Asks for GET_ADMIN_PERMISSIONS_CONFIG with no arguments and expects a
         // BLAdminPermissionsConfig back.
         BaseMethodCall methodCall =
              new CasinoServiceMethodCall(MethodIdCM.GET_ADMIN_PERMISSIONS_CONFIG, null,
               typeof(BLAdminPermissionsConfig),
                  server);

         // The handler is attached before Call, so a completion raised during Call still reaches
         // it.
         methodCall.CallCompleted += OnLoadComplete;

         methodCall.Call();
      }

      private void OnLoadComplete(BaseMethodCall sender)
      {
          // Only the first returned object is read as the config.
          var adminPermissionsConfig = sender.ReturnedObjects.GetFirstElement<BLAdminPermissionsConfig>();
          Dictionary<string, Dictionary<string, string[]>> permissionDictionary = GetPermissionDictionary(adminPermissionsConfig);
          // A flat list of every permission of every role; a permission held by several roles
          // appears several times.
          List<string> permissions = GetPermissionArray(permissionDictionary);

          // The admin logged into this server supplies the permissions that are checked against
          // the config.
          ICollection<string> adminLoginPermission = ServerManager.Instance.GetServer(server).Admin.Permissions;

          List<string> unassigned = adminPermissionsConfig.UnassignedPermissions.ToList();
          // Unknown means held by the admin but found in no role and not listed as unassigned. For
          // example, if the admin holds A, B and C, the roles cover A and unassigned lists B, the
          // result is [C].
          List<string> unknown = GetUnknown(permissions, adminLoginPermission, unassigned);

          Dictionary<string, Dictionary<string, string[]>> preparedPermissionDictionary =
              GetPreparedForPrintingPermissionDictionary(permissionDictionary, adminLoginPermission);

          ReportsMap map = new ReportsMap((ServerConnect) server,
              preparedPermissionDictionary, unassigned, unknown);
          map.SaveReportsMap();
      }

      private static List<string> GetPermissionArray(Dictionary<string, Dictionary<string, string[]>> permissionDictionary)
      {
          return permissionDictionary
              .SelectMany(pD => pD.Value)
              .SelectMany(d => d.Value)
              .ToList();
      }

      /// <summary>
      /// Builds a map of group name to role name to permission array from the config's roles.
      /// </summary>
      private static Dictionary<string, Dictionary<string, string[]>> GetPermissionDictionary(BLAdminPermissionsConfig adminPermissionsConfig)
      {
          Dictionary<string, Dictionary<string, string[]>> permissionDictionary
              = new Dictionary<string, Dictionary<string, string[]>>();
          foreach (var role in adminPermissionsConfig.Roles)
          {
              // Roles with a null Group are gathered under the empty-string key, since a
              // Dictionary key cannot be null.
              string key = role.Group ?? string.Empty;
              if (permissionDictionary.ContainsKey(key))
              {
                  // Two roles with the same name in one group make Dictionary.Add throw
                  // ArgumentException.
                  permissionDictionary[key]
                      .Add(role.Name, role.Permissions.ToArray());
              }
              else
              {
                  Dictionary<string, string[]> groupDictionary = new Dictionary<string, string[]>();
                  string[] val = role.Permissions.ToArray();
                  groupDictionary.Add(role.Name, val);
                  permissionDictionary.Add(key, groupDictionary);
              }
          }

          return permissionDictionary;
      }

      /// <summary>
      /// Both Contains calls scan their sequences, so the cost grows with admin permissions times
      /// role permissions.
      /// </summary>
      private static List<string> GetUnknown(IEnumerable<string> permission, IEnumerable<string> adminLoginPermission, ICollection<string> unassigned)
      {
          return adminLoginPermission
              .Where(alp => !permission.Contains(alp) && !unassigned.Contains(alp))
              .ToList();
      }

      private static Dictionary<string, Dictionary<string, string[]>>
          GetPreparedForPrintingPermissionDictionary(Dictionary<string, Dictionary<string, string[]>> permissionDictionary,
              ICollection<string> adminLoginPermission)
      {
          Dictionary<string, Dictionary<string, string[]>> prepPermissionDictionary
              = new Dictionary<string, Dictionary<string, string[]>>();
          foreach (var group in permissionDictionary)
          {
              Dictionary<string, string[]> groupDictionary
                  = new Dictionary<string, string[]>();
              foreach (var role in group.Value)
              {
                  // Each permission gets a marker. If the admin holds P1 but not P2, the role's
                  // array becomes ["[*]P1", "[ ]P2"].
                  string[] result = role.Value
                      .Select(p => adminLoginPermission.Contains(p) ? "[*]" + p : "[ ]" + p)
                      .ToArray();
                  groupDictionary.Add(role.Key, result);
              }
              prepPermissionDictionary.Add(group.Key, groupDictionary);

          }
          return prepPermissionDictionary;
      }
   }
}
