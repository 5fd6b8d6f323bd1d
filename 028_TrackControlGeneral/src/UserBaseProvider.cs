/*
 * Reads and writes user accounts, access roles, per-role hidden object lists and a user action
 * log, working on either a MySQL or an MS SQL back end as chosen by DriverDb.TypeDataBaseUsing.
 * Each public method creates its own DriverDb, runs query text taken from
 * DAL.TrackControlQuery.UserBaseProvider (formatted with ids or the parameter prefix), and closes
 * the connection, so calls share no connection state. Row readers hand the provider's raw reader
 * to SetUserBase or SetDataBases, which cast it to the reader type of the active back end.
 * SetUserBase calls GetUserRole, which opens a second connection while the first reader is still
 * open. Parameterised commands must call NewSqlParameterArray with the count before each
 * NewSqlParameter fills a slot by index.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.ComponentModel;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;

namespace TrackControl.General
{
	/// <summary>
	/// Провайдер для получения пользователей
	/// </summary>
	public static class UserBaseProvider
	{
		#region Структуры

		/// <summary>
		/// Список баз данных
		/// </summary>
		public class DataBaseName
		{
			/// <summary>
			/// Holds one database name read from the first column of a ShowDatabases row; it cannot
			/// be changed after construction.
			/// </summary>
			private string dBStr;
			public DataBaseName(string str) { dBStr = str; }

			/// <summary>
			/// Имя базы данных
			/// </summary>
			public string NameDB
			{
				get { return dBStr; }
			}
		}

		#endregion

		#region Доступ к таблицам базы

		/// <summary>
		/// Получить код пользователя по имени пользователя
		/// </summary>
		/// <param name="nameUsr">Имя пользователя</param>
		/// <returns>Код пользователя</returns>
		public static int GetUserID(string nameUsr)
		{
			// Stays -1 when no row matches the name.
			int userId = -1;

			DriverDb db = new DriverDb();
			db.ConnectDb();
			// Single quotes are doubled before the name is placed in the query text. A null name
			// is passed unchanged, and string.Format renders it as empty text.
			string sel_users_list = string.Format(
				DAL.TrackControlQuery.UserBaseProvider.SelectUserListOnName,
				(nameUsr == null) ? nameUsr : nameUsr.Replace("'", "''")
			);
			db.GetDataReader(sel_users_list);
			// Only the first returned row is used, so if several users share a name, the first
			// row's id wins.
			if (db.Read())
			{
				int indexUserId = db.GetOrdinal("Id");
				userId = System.Convert.ToInt32(db.GetInt32(indexUserId).ToString());
			}
			db.CloseDbConnection();
			return userId;
		}

		public static UserBase GetUserBase(int id_user)
		{
			// Stays null when no user row has this id.
			UserBase ub = null;
			DriverDb db = new DriverDb();

			db.ConnectDb();

			string sel_users_list = string.Format(
				DAL.TrackControlQuery.UserBaseProvider.SelectUserList, id_user
			);

			db.GetDataReader(sel_users_list);

			// GetSqlDataReader supplies the provider-specific reader, which SetUserBase casts to
			// match the active back end.
			if (db.Read()) ub = SetUserBase(ub, db.GetSqlDataReader());

			db.CloseDbConnection();

			return ub;
		}

		/// <summary>
		/// The db argument is never read; every row yields a new DataBaseName. An unknown back end
		/// gives null. A reader of the wrong type throws, and a non-string value in column 0 fails
		/// the cast.
		/// </summary>
		private static DataBaseName SetDataBases(DataBaseName db, object dr)
		{
			switch (DriverDb.TypeDataBaseUsing)
			{
				case DriverDb.MySqlUse:
					{
						MySqlDataReader mysql_dr = dr as MySqlDataReader;
						if (mysql_dr == null)
							throw new Exception("Type MySqlDataReader is not peresent!");

						return new DataBaseName((string)mysql_dr.GetValue(0));
					}
				case DriverDb.MssqlUse:
					{
						SqlDataReader msssql_dr = dr as SqlDataReader;
						if (msssql_dr == null)
							throw new Exception("Type SqlDataReader is not peresent!");

						return new DataBaseName((string)msssql_dr.GetValue(0));
					}
				default: return null;
			}
		}

		/// <summary>
		/// The ub argument is replaced rather than filled. The method returns null for a back end
		/// that is neither MySQL nor MS SQL, and throws if the reader does not match the active
		/// back end.
		/// </summary>
		private static UserBase SetUserBase(UserBase ub, object dr)
		{
			if (DriverDb.TypeDataBaseUsing == DriverDb.MySqlUse)
			{
				MySqlDataReader mysql_dr = dr as MySqlDataReader;
				if (mysql_dr == null)
					throw new Exception("Type MySqlDataReader is not peresent!");

				ub = new UserBase();
				ub.Id = mysql_dr.GetInt32("Id");
				ub.Name = mysql_dr.GetString("Name");
				ub.Password = (byte[])mysql_dr["Password"];
				// In the MySQL branch, Admin is read directly as a boolean.
				ub.Admin = mysql_dr.GetBoolean("Admin");
				// A NULL WinLogin becomes an empty string, so a mapped user never has a null
				// WinLogin.
				ub.WinLogin = mysql_dr.IsDBNull(mysql_dr.GetOrdinal("WinLogin")) ? "" : mysql_dr.GetString("WinLogin");

				// A NULL role id is treated as 0, and only positive ids trigger a role lookup.
				// Each lookup is an extra query per user, so GetList issues one more query for
				// every user that has a role.
				int mysql_id_role = mysql_dr.IsDBNull(mysql_dr.GetOrdinal("Id_role")) ? 0 : mysql_dr.GetInt32("Id_role");
				if (mysql_id_role > 0)
				{
					UserRole mysql_role = GetUserRole(mysql_id_role);
					// If the role row is missing, Role keeps its default value from UserBase.
					if (mysql_role != null) ub.Role = mysql_role;
				}

				return ub;
			}

			if (DriverDb.TypeDataBaseUsing != DriverDb.MssqlUse)
				return null;

			SqlDataReader mssql_dr = dr as SqlDataReader;
			if (mssql_dr == null)
				throw new Exception("Type SqlDataReader is not peresent!");

			ub = new UserBase();

			int indexId = mssql_dr.GetOrdinal("Id");
			ub.Id = mssql_dr.GetInt32(indexId);

			int indexName = mssql_dr.GetOrdinal("Name");
			ub.Name = mssql_dr.GetString(indexName);

			// The Password column is cast straight to byte[], so a NULL value would make this cast
			// throw.
			ub.Password = (byte[])mssql_dr["Password"];
			int indexAdmin = mssql_dr.GetOrdinal("Admin");
			// MS SQL stores Admin as a 16-bit integer, and any nonzero value maps to true; for
			// example, both 1 and -1 give true.
			ub.Admin = (mssql_dr.GetInt16(indexAdmin) == 0)?false:true;

			int indexWinLogin = mssql_dr.GetOrdinal("WinLogin");
			ub.WinLogin = mssql_dr.IsDBNull(mssql_dr.GetOrdinal("WinLogin")) ? "" : mssql_dr.GetString(indexWinLogin);

			int indexIdRole = mssql_dr.GetOrdinal("Id_role");
			int id_role = mssql_dr.IsDBNull(mssql_dr.GetOrdinal("Id_role")) ? 0 : mssql_dr.GetInt32(indexIdRole);

			if (id_role > 0)
			{
				UserRole role = GetUserRole(id_role);
				if (role != null) ub.Role = role;
			}

			return ub;
		}

		/// <summary>
		/// Вставка пользователя
		/// </summary>
		/// <param name="ub">Пользователь</param>
		public static int InsertUserBase(UserBase ub)
		{
			// Returns the id that ExecuteReturnLastInsert reports for the users_list table, or -1
			// if any step throws.
			DriverDb db = new DriverDb();
			try
			{
				db.ConnectDb();
				string ins_into_datalogger = DAL.TrackControlQuery.UserBaseProvider.InsertIntoUserList;
				// The size 5 matches the five slots, indices 0 to 4, that CreateParameters fills.
				db.NewSqlParameterArray(5);
				CreateParameters(ub, db);
				int id = db.ExecuteReturnLastInsert(ins_into_datalogger, db.GetSqlParameterArray,  "users_list");
				db.CloseDbConnection();
				return id;

			}
			catch
			{
				// The connection is closed on failure as well as on the success path.
				db.CloseDbConnection();
				return -1;
			}
		}
		/// <summary>
		/// Обновить пользователя
		/// </summary>
		/// <param name="ub">Пользователь</param>
		public static bool UpdateUserBase(UserBase ub)
		{
			// Only ub.Id is formatted into the command text; the other fields go in as parameters.
			// The using block disposes the driver on both the success and failure paths.
			try
			{
				using (DriverDb db = new DriverDb())
				{
					db.ConnectDb();
					string upd_datalogger = string.Format(
						DAL.TrackControlQuery.UserBaseProvider.UpdateUserList, ub.Id
					);
					db.NewSqlParameterArray(5);
					CreateParameters(ub, db);
					db.ExecuteNonQueryCommand(upd_datalogger, db.GetSqlParameterArray);
					// True means the command ran without an exception, not that a row was changed.
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Fills parameter slots 0 to 4, using the UserBase.Field values as indices. Null Name and
		/// WinLogin become empty strings, and a null Role is stored as 0. The caller must first
		/// allocate an array with at least five slots.
		/// </summary>
		private static void CreateParameters(UserBase ub, DriverDb db)
		{
			db.NewSqlParameter(
				db.ParamPrefics + "Name",
				(ub.Name == null) ? "" : ub.Name,
				(int)UserBase.Field.account_Name//0
			);
			// A null password is written as a one-element array holding a single zero byte.
			byte[] arr = new byte[1];
			db.NewSqlParameter(
				db.ParamPrefics + "Password",
				(ub.Password == null) ? arr : ub.Password,
				(int)UserBase.Field.account_Password //1
			);
			db.NewSqlParameter(
				db.ParamPrefics + "Admin",
				ub.Admin,
				(int)UserBase.Field.accound_Admin//2
			);
			db.NewSqlParameter(
				db.ParamPrefics + "WinLogin",
				(ub.WinLogin == null) ? "" : ub.WinLogin,
				(int)UserBase.Field.accound_WinLogin//3
			);
			db.NewSqlParameter(
				db.ParamPrefics + "Id_role",
				(ub.Role == null) ? 0 : ub.Role.Id,
				(int)UserBase.Field.accound_Role//4
			);
		}

		/// <summary>
		/// Получить всех пользователей
		/// </summary>
		/// <returns></returns>
		public static BindingList<UserBase> GetList()
		{
			BindingList<UserBase> listUB = new BindingList<UserBase>();

			UserBase ub = null;

			DriverDb db = new DriverDb();
			db.ConnectDb();

			string sel_users_list = DAL.TrackControlQuery.UserBaseProvider.SelectFromUserList;

			db.GetDataReader(sel_users_list);

			// ub is only a holder. SetUserBase returns a new object for each row, so the list
			// items are distinct; on an unknown back end the list is filled with nulls.
			while (db.Read())
			{
				ub = SetUserBase(ub, db.GetSqlDataReader());
				listUB.Add(ub);
			}

			db.CloseDbConnection();

			return listUB;
		}

		/// <summary>
		/// Список баз данных в системе
		/// </summary>
		/// <returns></returns>
		public static BindingList<DataBaseName> GetDataBaseList()
		{
			// Holds one DataBaseName for each row returned by the ShowDatabases query, in reader
			// order.
			BindingList<DataBaseName> listDB = new BindingList<DataBaseName>();

			DataBaseName db = null;

			DriverDb user_db = new DriverDb();
			user_db.ConnectDb();

			string sql_show_db = DAL.TrackControlQuery.UserBaseProvider.ShowDatabases;
			user_db.GetDataReader(sql_show_db);
			while (user_db.Read())
			{
				db = SetDataBases(db, user_db.GetSqlDataReader());
				listDB.Add(db);
			}

			user_db.CloseDbConnection();

			return listDB;
		}

		public static DataTable GetListDataTable()
		{
			// The table is built before the return, and the using block disposes the driver
			// afterwards.
			using (DriverDb db = new DriverDb())
			{
				db.ConnectDb();
				string sel_users_list = DAL.TrackControlQuery.UserBaseProvider.SelectUsers_List;
				return db.GetDataTable(sel_users_list);
			}
		}

		/// <summary>
		/// Удалить пользователя
		/// </summary>
		/// <param name="ub">Пользователь</param>
		public static bool DeleteUserBase(UserBase ub)
		{
			try
			{
				// Only ub.Id is used. Any exception gives false instead of propagating.
				using (DriverDb db = new DriverDb())
				{
					db.ConnectDb();
					string del = string.Format(
						DAL.TrackControlQuery.UserBaseProvider.DeleteFromUsersList, ub.Id
					);
					db.ExecuteNonQueryCommand(del);
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Существует ли такой WinLogin
		/// </summary>
		/// <param name="winLogin">WinLogin</param>
		/// <returns></returns>
		public static bool IsWinLoginExist(UserBase Exclude, string winLogin)
		{
			// Exclude must not be null, because its Id is formatted into the query together with
			// the parameter prefix. The login goes in as the single parameter at index 0. A
			// nonzero scalar result means true.
			using (DriverDb db = new DriverDb())
			{
				db.ConnectDb();
				string str = string.Format(
					DAL.TrackControlQuery.UserBaseProvider.SelectCountUsersList, Exclude.Id, db.ParamPrefics
				);
				db.NewSqlParameterArray(1);
				db.NewSqlParameter(db.ParamPrefics + "WinLogin", winLogin, 0);
				return (db.GetScalarValueIntNull(str, db.GetSqlParameterArray) != 0);
			}
		}

		public static void InsertLog(UserLogTypes TypeLog, string TextLog, int Id_document)
		{
			// The six parameters fill indices 0 to 5. The timestamp comes from the local clock,
			// the user name from the current-user singleton, and the computer from
			// Environment.MachineName. Exceptions reach the caller.
			DriverDb db = new DriverDb();
			db.ConnectDb();
			string sql = DAL.TrackControlQuery.UserBaseProvider.InsertIntoUsersAction;
			db.NewSqlParameterArray(6);
			db.NewSqlParameter(db.ParamPrefics + "TypeLog", (int)TypeLog, 0);
			db.NewSqlParameter(db.ParamPrefics + "DateAction", DateTime.Now, 1);
			db.NewSqlParameter(db.ParamPrefics + "Id_document", Id_document, 2);
			db.NewSqlParameter(db.ParamPrefics + "TextLog", TextLog, 3);
			db.NewSqlParameter(db.ParamPrefics + "User", Singleton<UserBaseCurrent>.Instance.Name, 4);
			db.NewSqlParameter(db.ParamPrefics + "Computer", Environment.MachineName, 5);
			db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);
			db.CloseDbConnection();
		}

		public static DataTable GetLog(UserLogTypes TypeAction, int Id_document)
		{
			// The log type is cast to its integer value and formatted with the document id into
			// the query.
			using (DriverDb db = new DriverDb())
			{
				db.ConnectDb();
				string str = string.Format(
					DAL.TrackControlQuery.UserBaseProvider.SelectUsersActionsLog, 
					(int)TypeAction, Id_document
				);
				return db.GetDataTable(str);
			}
		}

		public static BindingList<UserRole> GetRolesList()
		{
			// Holds one UserRole per row, built from the Id and Name columns.
			BindingList<UserRole> roles = new BindingList<UserRole>();

			DriverDb db = new DriverDb();
			db.ConnectDb();

			string sel_users_acs_roles = DAL.TrackControlQuery.UserBaseProvider.SelectUsersAcsRoles;

			db.GetDataReader(sel_users_acs_roles);

			while (db.Read())
			{
				UserRole role = new UserRole(
					db.GetInt32("Id"),
					db.GetString("Name")
				);

				roles.Add(role);
			}

			db.CloseDbConnection();

			return roles;
		}

		public static int InsertUserRole(UserRole ur)
		{
			try
			{
				// The table name users_acs_roles is passed so that ExecuteReturnLastInsert can
				// report the new id; any exception gives -1.
				using (DriverDb db = new DriverDb())
				{
					db.ConnectDb();

					string ins = string.Format(
						DAL.TrackControlQuery.UserBaseProvider.InsertIntoUsersAcsRoles,
						db.ParamPrefics
					);

					db.NewSqlParameterArray(1);
					db.NewSqlParameter(db.ParamPrefics + "Name", ur.Name, 0);
					return db.ExecuteReturnLastInsert(ins, db.GetSqlParameterArray, "users_acs_roles");
				}
			}
			catch
			{
				return -1;
			}
		}

		public static bool UpdateUserRole(UserRole ur)
		{
			try
			{
				// The role id and parameter prefix are formatted into the command, and the name
				// goes in as parameter 0. Any exception gives false.
				using (DriverDb db = new DriverDb())
				{
					db.ConnectDb();
					string upd = string.Format(
						DAL.TrackControlQuery.UserBaseProvider.UpdateUsersAcsRoles,
						ur.Id, db.ParamPrefics
					);
					db.NewSqlParameterArray(1);
					db.NewSqlParameter(db.ParamPrefics + "Name", ur.Name, 0);
					db.ExecuteNonQueryCommand(upd, db.GetSqlParameterArray);
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		public static bool DeleteUserRole(UserRole UserRole)
		{
			try
			{
				// Only the role id is used. True means the command ran without an exception.
				using (DriverDb db = new DriverDb())
				{
					db.ConnectDb();
					string del = string.Format(
						DAL.TrackControlQuery.UserBaseProvider.DeleteFromUsersAcsRoles,
						UserRole.Id
					);
					db.ExecuteNonQueryCommand(del);
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		public static int CountUsersHasRole(UserRole UserRole)
		{
			// Counts the users linked to this role id, using the same scalar read as
			// GetRolesCounter and GetUsersCounter.
			using (DriverDb db = new DriverDb())
			{
				db.ConnectDb();

				string str = string.Format(
					DAL.TrackControlQuery.UserBaseProvider.SelectCountUsersListId,
					UserRole.Id
				);
				return db.GetScalarValueNull<int>(str, 0);
			}
		}

		public static int GetRolesCounter()
		{
			using (DriverDb db = new DriverDb())
			{
				db.ConnectDb();

				string str = DAL.TrackControlQuery.UserBaseProvider.SelectCountUsersAcsRolesId;
				return db.GetScalarValueNull<int>(str, 0);
			}
		}

		public static int GetUsersCounter()
		{
			using (DriverDb db = new DriverDb())
			{
				db.ConnectDb();

				string str = DAL.TrackControlQuery.UserBaseProvider.SelectCountUsersListIdAs;
				return db.GetScalarValueNull<int>(str, 0);
			}
		}

		public static UserRole GetUserRole(int id_role)
		{
			// Stays null when no role has this id; SetUserBase relies on that to leave Role
			// untouched.
			UserRole role = null;

			DriverDb db = new DriverDb();

			db.ConnectDb();

			string sel_users_acs_roles = string.Format(
				DAL.TrackControlQuery.UserBaseProvider.SelectUsers_acs_roles, id_role
			);

			db.GetDataReader(sel_users_acs_roles);

			if (db.Read())
				role = new UserRole(
						db.GetInt32("Id"),
						db.GetString("Name")
					);

			db.CloseDbConnection();

			return role;
		}

		public static List<int> GetUnvisibleRoleItems(int id_type, int id_role)
		{
			// Collects Id_object from every row for the given type and role; the list is empty
			// when no rows match.
			List<int> Ids = new List<int>();

			DriverDb db = new DriverDb();

			db.ConnectDb();

			string sel_users_acs_roles_objects = string.Format(
				DAL.TrackControlQuery.UserBaseProvider.Select_users_acs_objects, id_type, id_role
			);

			db.GetDataReader(sel_users_acs_roles_objects);

			while (db.Read()) Ids.Add(db.GetInt32("Id_object"));

			db.CloseDbConnection();

			return Ids;
		}



		public static void SaveUnvisibleRoleItems(int id_type, int id_role, IList<IEntity> objects)
		{
			// Replaces the stored set: it first deletes every entry for this type and role, then
			// inserts one row per entity. Each insert is a separate command, so an exception
			// partway through leaves the rows inserted so far.
			DriverDb db = new DriverDb();
			try
			{

				db.ConnectDb();

				// Очистить все объекты для данной роли и данного типа объектов
				string upd_users_acs_roles_objects = string.Format(
					DAL.TrackControlQuery.UserBaseProvider.DeleteFrom_users_acs_objects, id_type, id_role
				);
				db.ExecuteNonQueryCommand(upd_users_acs_roles_objects);

				// A null list just clears the set. The finally block still closes the connection
				// after this early return.
				if (objects == null) return;

				foreach (IEntity ue in objects)
				{
					string ins_users_acs_roles_objects = string.Format(
						DAL.TrackControlQuery.UserBaseProvider.INSERT_INTO_users_acs_objects, id_type, id_role,
						ue.Id
					);
					db.ExecuteNonQueryCommand(ins_users_acs_roles_objects);
				}
			}
			catch (Exception ex)
			{
				// Errors are shown in a message box and not rethrown, so the caller cannot tell
				// that the save failed.
				XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "SaveUnvisibleRoleItems",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				db.CloseDbConnection();
			}
		}

		#endregion

	}
}
