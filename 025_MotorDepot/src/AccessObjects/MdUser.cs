using System.Linq;
using TrackControl.General;
using TrackControl.General.Core;

namespace MotorDepot.AccessObjects
{
    /// <summary>
    /// Права роли на объект модуля (md_acs_roles_objects).
    /// </summary>
    public enum EnumRoleReadFlags
    {
        IS_READ = 1,
        IS_EDIT = 2
    }

    /// <summary>
    /// Текущий пользователь модуля: его строка md_acs_users (роль, предприятие) и права роли.
    /// Перечитывается при каждой проверке доступа к модулю.
    /// </summary>
    public class MdUser : Singleton<MdUser>
    {
        private acs_users _user;

        public acs_roles Role
        {
            get { return _user == null ? null : _user.md_acs_roles; }
        }

        public enterprise Enterprise
        {
            get { return _user == null ? null : _user.md_enterprise; }
        }

        /// <summary>
        /// Доступ к модулю есть у администратора и у пользователя, которому назначена роль.
        /// </summary>
        public bool IsUserHasAccessToModule()
        {
            int userId = Singleton<UserBaseCurrent>.Instance.Id;
            _user = Singleton<MDController>.Instance.ContextMotorDepot.acs_usersSet
                .Include("md_acs_roles.md_acs_roles_objects").Include("md_enterprise").Include("users_list")
                .Where(u => u.users_list.Id == userId).FirstOrDefault();
            return Singleton<UserBaseCurrent>.Instance.Admin || Role != null;
        }

        /// <summary>
        /// Видит (IS_READ) или правит (IS_EDIT) роль объект с типом typeName (md_acs_objects.TypeEF).
        /// </summary>
        public bool IsObjectVisibleForRole(string typeName, int flag)
        {
            if (Singleton<UserBaseCurrent>.Instance.Admin) return true;
            if (Role == null) return false;
            return Role.md_acs_roles_objects.Any(ro => ro.ObjectDateType == typeName
                && (flag == (int)EnumRoleReadFlags.IS_EDIT ? ro.IsEdit : ro.IsVisible));
        }
    }
}
