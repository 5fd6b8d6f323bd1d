using TrackControl.General.Properties;

namespace TrackControl.General
{
    /// <summary>
    /// Типы объектов, скрываемых от роли (значения совпадают с UserAccessObjectsTypes)
    /// </summary>
    public enum ROLE_ELEMENTS_TYPE
    {
        RE_TYPE_VEHICLE = UserAccessObjectsTypes.Vehicles,
        RE_TYPE_ZONE = UserAccessObjectsTypes.CheckZones,
        RER_TYPE_REPORT = UserAccessObjectsTypes.ReportsList,
        RER_TYPE_MODULE = UserAccessObjectsTypes.ModulesList
    }

    /// <summary>
    /// Роль пользователя, хранится в users_acs_roles
    /// </summary>
    public class UserRole : Entity
    {
        private string _name;

        public UserRole(int id, string name)
        {
            Id = id;
            _name = name;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static int GetRolesCounter()
        {
            return UserBaseProvider.GetRolesCounter();
        }

        /// <summary>
        /// Создать и записать роль по умолчанию (администратор)
        /// </summary>
        public static UserRole CreateDefaultRole()
        {
            UserRole ur = new UserRole(-1, Resources.Admin);
            ur.Id = UserBaseProvider.InsertUserRole(ur);
            return ur;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
