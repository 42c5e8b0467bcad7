using System.Collections.Generic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic
{
  /// <summary>
  /// Бизнес-логическое представление данных о администраторе, вошедшем в систему
  /// </summary>
  public class BLAdminLogin
  {
      /// <summary>
      /// Конструктор
      /// </summary>
      /// <param name="admin">Транспортное представление данных о вошедшем в систему администраторе</param>
      protected BLAdminLogin(TransportLayer.TAdminLogin admin, IServer server) {
      // When the transport object has no admin id, adminId stays null rather than being set to an
      // empty guid.
      TransportLayer.TGuid adminId = admin.adminId;
      if (adminId != null)
        this.adminId = new BLBaseGUID(adminId.value);
      loginName = admin.loginName;
      sessionId = admin.sessionId;
      // Permissions are copied into a list owned by this object. admin.permissions must not be
      // null, because reading its Length would throw.
      permissions = new List<string>(admin.permissions.Length);
      foreach(string permission in admin.permissions)
        permissions.Add(permission);
      // The faces array reference is stored as received, so both sides share the same array.
      faces = admin.faces;
      sessionTimeout = admin.sessionTimeout;
    }

      public BLBaseGUID AdminId => adminId;

      public ICollection<string> Permissions => permissions;

      public string LoginName => loginName;

      public string SessionId => sessionId;

      public bool IsFacesAdmin => !CollectionUtils.IsEmpty(faces);

      public IReadOnlyList<string> Faces => faces;

      public long SessionTimeout => sessionTimeout;

      /// <summary>
      /// An admin without faces has every face; a faces admin needs one of the given faces.
      /// </summary>
      public bool HasAnyFace(IEnumerable<string> otherFaces)
      {
        if (!IsFacesAdmin)
          return true;
        // For a faces admin, an empty otherFaces gives false. Matching uses exact string equality.
        foreach (string face in otherFaces)
          if (System.Array.IndexOf(faces, face) >= 0)
            return true;
        return false;
      }

      #region Свойства

    private readonly BLBaseGUID adminId;
    private readonly ICollection<string> permissions;
    private readonly string loginName;
    private readonly string sessionId;
    private readonly string[] faces;
    private readonly long sessionTimeout;
    #endregion
  }
}
