namespace TrackControl.General.DAL
{
    /// <summary>
    /// Тексты SQL запросов (MySQL). {n} - значения, подставляемые вызывающим кодом через string.Format,
    /// ?Name - параметры команды.
    /// </summary>
    public static class TrackControlQuery
    {
        /// <summary>
        /// Фамилия и имя водителя (выражение по таблице driver)
        /// </summary>
        public const string SqlDriverIdent = "CONCAT(driver.Family, ' ', driver.Name)";

        public static class UserBaseProvider
        {
            // {0} - имя пользователя (кавычки удвоены вызывающим кодом)
            public const string SelectUserListOnName = "SELECT Id FROM users_list WHERE Name = '{0}'";
            // {0} - Id пользователя
            public const string SelectUserList = "SELECT Id, Name, Password, Admin, WinLogin, Id_role FROM users_list WHERE Id = {0}";
            public const string InsertIntoUserList = "INSERT INTO users_list (Name, Password, Admin, WinLogin, Id_role) VALUES (?Name, ?Password, ?Admin, ?WinLogin, ?Id_role)";
            // {0} - Id пользователя
            public const string UpdateUserList = "UPDATE users_list SET Name = ?Name, Password = ?Password, Admin = ?Admin, WinLogin = ?WinLogin, Id_role = ?Id_role WHERE Id = {0}";
            public const string SelectFromUserList = "SELECT Id, Name, Password, Admin, WinLogin, Id_role FROM users_list ORDER BY Name";
            // MariaDB names databases in utf8mb3, which MySql.Data 6.9 cannot read: the names come converted
            public const string ShowDatabases = "SELECT CONVERT(SCHEMA_NAME USING utf8mb4) FROM information_schema.SCHEMATA";
            public const string SelectUsers_List = "SELECT Id, Name FROM users_list ORDER BY Name";
            // {0} - Id пользователя
            public const string DeleteFromUsersList = "DELETE FROM users_list WHERE Id = {0}";
            // {0} - Id исключаемого пользователя, {1} - префикс параметра
            public const string SelectCountUsersList = "SELECT COUNT(Id) FROM users_list WHERE Id <> {0} AND WinLogin = {1}WinLogin";
            public const string InsertIntoUsersAction = "INSERT INTO users_actions_log (TypeLog, DateAction, Id_document, TextLog, UserName, Computer) VALUES (?TypeLog, ?DateAction, ?Id_document, ?TextLog, ?User, ?Computer)";
            // {0} - тип записи журнала, {1} - Id документа
            public const string SelectUsersActionsLog = "SELECT DateAction, UserName, Computer, TextLog FROM users_actions_log WHERE TypeLog = {0} AND Id_document = {1} ORDER BY DateAction";
            public const string SelectUsersAcsRoles = "SELECT Id, Name FROM users_acs_roles ORDER BY Name";
            // {0} - префикс параметра
            public const string InsertIntoUsersAcsRoles = "INSERT INTO users_acs_roles (Name) VALUES ({0}Name)";
            // {0} - Id роли, {1} - префикс параметра
            public const string UpdateUsersAcsRoles = "UPDATE users_acs_roles SET Name = {1}Name WHERE Id = {0}";
            // {0} - Id роли
            public const string DeleteFromUsersAcsRoles = "DELETE FROM users_acs_roles WHERE Id = {0}";
            // {0} - Id роли
            public const string SelectCountUsersListId = "SELECT COUNT(Id) FROM users_list WHERE Id_role = {0}";
            public const string SelectCountUsersAcsRolesId = "SELECT COUNT(Id) FROM users_acs_roles";
            public const string SelectCountUsersListIdAs = "SELECT COUNT(Id) AS CNT FROM users_list";
            // {0} - Id роли
            public const string SelectUsers_acs_roles = "SELECT Id, Name FROM users_acs_roles WHERE Id = {0}";
            // {0} - тип объекта, {1} - Id роли
            public const string Select_users_acs_objects = "SELECT Id_object FROM users_acs_objects WHERE Id_type = {0} AND Id_role = {1}";
            public const string DeleteFrom_users_acs_objects = "DELETE FROM users_acs_objects WHERE Id_type = {0} AND Id_role = {1}";
            // {0} - тип объекта, {1} - Id роли, {2} - Id объекта
            public const string INSERT_INTO_users_acs_objects = "INSERT INTO users_acs_objects (Id_type, Id_role, Id_object) VALUES ({0}, {1}, {2})";
        }

        public static class DataviewTableAdapter
        {
            // {0} - условие " AND (Mobitel_ID = .. OR ..)", {1} - префикс параметра; Begin, End - период
            public const string DatagpsSelectDinParameters = "SELECT Mobitel_ID, Latitude / 600000.0 AS Lat, Longitude / 600000.0 AS Lon, FROM_UNIXTIME(UnixTime) AS time FROM datagps WHERE Valid = 1 AND UnixTime BETWEEN UNIX_TIMESTAMP({1}Begin) AND UNIX_TIMESTAMP({1}End){0}";
            // The same query for trackers with 64-bit packets: datagps holds their points too
            public const string DatagpsSelectDinParameters64 = DatagpsSelectDinParameters;
        }

        public static class LocalCacheItem
        {
            // {0} - Mobitel_ID; TimeStart, TimeLast - период
            public const string SelectDatagps = "SELECT DataGps_ID FROM datagps WHERE Mobitel_ID = {0} AND UnixTime BETWEEN UNIX_TIMESTAMP(?TimeStart) AND UNIX_TIMESTAMP(?TimeLast)";
        }
    }
}
