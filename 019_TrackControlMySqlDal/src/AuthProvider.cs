/*
 * Answers two login questions against the `Users` table: whether a login step is needed at all,
 * and whether a login and password match a stored row. Each query opens its own connection from
 * the DbCommon given at construction and closes it when its using block ends, so the class keeps
 * no other state.
 */
using System;
using MySql.Data.MySqlClient;

using TrackControl.General;

namespace TrackControl.MySqlDal
{
    public class AuthProvider :
        IAuthProvider
    {
        private const string CHECK_COUNT =
            @"SELECT COUNT(*) FROM `Users`";

        private const string FIRST_USER =
            @"SELECT `Login` FROM `Users` LIMIT 1";

        private const string CHECK_USER =
            @"SELECT `Pass` FROM `Users` WHERE `Login` = @login";

        private DbCommon _dbCommon;

        /// <summary>
        /// A null DbCommon is rejected at once, because every method here calls
        /// _dbCommon.GetConnection().
        /// </summary>
        public AuthProvider(DbCommon dbCommon)
        {
            if (dbCommon == null)
            { throw new ArgumentNullException("dbCommon"); }

            this._dbCommon = dbCommon;
        }

        /// <summary>
        /// Returns true only when the Users table exists, has at least one row, and the first
        /// returned Login is not blank; a table whose only user has Login "   " needs no login.
        /// </summary>
        public bool IsAuthorizationNeeded()
        {
            // если нет таблицы users, то команда будет выдавать исключение при обращении
            // к несуществующей таблице
            if (!_dbCommon.IsTableExist("Users"))
            {
                return (false);
            }

            Int32 userCount = 0;

            using (MySqlCommand command = new MySqlCommand(CHECK_COUNT))
            {
                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();
                    userCount = Convert.ToInt32(command.ExecuteScalar());
                }
            }

            if (userCount == 0)
            {
                return (false);
            }

            string login = string.Empty;

            // LIMIT 1 without ORDER BY lets the server pick which row counts as first.
            using (MySqlCommand command = new MySqlCommand(FIRST_USER))
            {
                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();
                    // Convert.ToString turns a null result or DBNull into an empty string, so a
                    // NULL Login fails the blank check below.
                    login = Convert.ToString(command.ExecuteScalar());
                }
            }

            if (login.Trim().Length == 0)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Compares the password with each stored Pass for this login by ordinal string equality
        /// and returns true on the first match, so with duplicate logins any matching row passes;
        /// no row or no match gives false.
        /// </summary>
        public bool IsValidLogin(string login, string password)
        {
            using (MySqlCommand command = new MySqlCommand(CHECK_USER))
            {
                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    command.Parameters.Add("@login", MySqlDbType.VarChar).Value = login;
                    connection.Open();

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string pass = reader.GetString("Pass");

                            if (pass == password)
                            {
                                return (true);
                            }
                        }
                    }
                }
            }
            return (false);
        }
    }
}
