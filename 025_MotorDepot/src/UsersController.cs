/*
 * Manages which program users get a role and an enterprise in the module, through the shared
 * ContextMotorDepot. SetViewDataSource fills the MdUsersList view with the lookup lists and one
 * MdUserRow per assigned user. SaveUser creates or updates that assignment, and DeleteUser removes
 * it. Both save through MDController and pass on its result.
 */
using System.Linq;

namespace MotorDepot
{
    /// <summary>
    /// Пользователи модуля (md_acs_users): пользователь программы, его роль и предприятие.
    /// </summary>
    public static class UsersController
    {
        internal static MotorDepotEntities ContextMotorDepot;

        internal static void SetViewDataSource(MdUsersList view)
        {
            view.SetLists(ContextMotorDepot.users_listSet.OrderBy(u => u.Name).ToList(),
                ContextMotorDepot.acs_rolesSet.OrderBy(r => r.Name).ToList(),
                ContextMotorDepot.enterpriseSet.OrderBy(e => e.Name).ToList());
            // The Where runs after ToList, in memory. Rows without a users_list are dropped, and
            // MdUserRow.Name relies on that.
            view.gcUsers.DataSource = ContextMotorDepot.acs_usersSet.Include("users_list").Include("md_acs_roles").Include("md_enterprise")
                .ToList().Where(u => u.users_list != null).OrderBy(u => u.users_list.Name).Select(u => new MdUserRow(u)).ToList();
        }

        /// <summary>
        /// Назначает пользователю роль и предприятие (новая строка, если у него её нет).
        /// </summary>
        internal static bool SaveUser(users_list user, acs_roles role, enterprise ent)
        {
            // Without a user or a role, nothing changes and false is returned. A null ent is
            // allowed and clears the enterprise.
            if (user == null || role == null) return false;
            int idUser = user.Id;
            // Looks up the user's existing row by users_list Id. A new row is added only when none
            // exists, so saving twice updates the row instead of duplicating it.
            var mdUser = ContextMotorDepot.acs_usersSet.Where(u => u.users_list.Id == idUser).FirstOrDefault();
            if (mdUser == null)
            {
                mdUser = new acs_users();
                mdUser.users_list = user;
                ContextMotorDepot.AddToacs_usersSet(mdUser);
            }
            mdUser.md_acs_roles = role;
            mdUser.md_enterprise = ent;
            return TrackControl.General.Core.Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(mdUser);
        }

        internal static bool DeleteUser(acs_users mdUser)
        {
            if (mdUser == null) return false;
            // Marked for deletion, then saved at once.
            ContextMotorDepot.DeleteObject(mdUser);
            return TrackControl.General.Core.Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(mdUser);
        }
    }

    public class MdUserRow
    {
        public MdUserRow(acs_users u)
        {
            User = u;
        }

        public acs_users User { get; private set; }
        public string Name { get { return User.users_list.Name; } }
        /// <summary>
        /// Empty text rather than null when no role or enterprise is set.
        /// </summary>
        public string Role { get { return User.md_acs_roles == null ? "" : User.md_acs_roles.Name; } }
        public string Enterprise { get { return User.md_enterprise == null ? "" : User.md_enterprise.Name; } }
    }
}
