using System.Windows.Forms;

namespace TrackControl.General.Users
{
    /// <summary>
    /// Типы объектов доступа роли (значения совпадают с UserAccessObjectsTypes)
    /// </summary>
    public enum UserActionType
    {
        Vehicles = UserAccessObjectsTypes.Vehicles,
        Zones = UserAccessObjectsTypes.CheckZones,
        Reports = UserAccessObjectsTypes.ReportsList,
        Modules = UserAccessObjectsTypes.ModulesList
    }

    /// <summary>
    /// Страница настройки объектов, скрываемых от роли
    /// </summary>
    public interface IUserAccessObject
    {
        UserControl DataViewer { get; }
        string ObjectName { get; }
        int ObjectType { get; }
        Control ParentDataViewer { set; }
        UserRole AccessRole { get; set; }
        void SaveUnvisibleRoleItems();
    }
}
