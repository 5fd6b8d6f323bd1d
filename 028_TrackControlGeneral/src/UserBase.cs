/*
 * Stored user account holding name, hashed password, admin flag, Windows login and role, with
 * loading, checking, saving and deleting done through UserBaseProvider. Passwords are kept only as
 * the hash from PassService, and a fresh object holds a one-byte zero array that IsPasswordSet
 * reads as no password. Reading Role can write to the database: when the user has no role and no
 * roles exist, it creates the default role and saves this user. Validate loads the stored user by
 * id and copies it into this object when it succeeds.
 */
using System;
using System.Security.Cryptography;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using TrackControl.General.Services;
using System.Diagnostics;
using TrackControl.General.Core;
using TrackControl.General.Properties;

namespace TrackControl.General
{
    public class UserBase : Entity
    {
        /// <summary>
        /// Индексы параметров команды записи пользователя
        /// </summary>
        public enum Field
        {
            account_Name,
            account_Password,
            accound_Admin,
            accound_WinLogin,
            accound_Role
        }

        private byte[] _password = new byte[1];
        private string _name;
        private bool _admin;
        private string _winLogin;
        private UserRole _role;
        private int _id_role;      

        #region Accessors

        /// <summary>
        /// Name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Password.
        /// </summary>
        public byte[] Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Admin.
        /// </summary>
        public bool Admin
        {
            get { return _admin; }
            set { _admin = value; }
        }

        /// <summary>
        /// Password.
        /// </summary>
        public string PasswordGrid
        {
            get 
            {
                // The grid never shows the hash: an unset password shows as empty and any set one
                // shows as five asterisks.
                if (_password == null || _password.Length == 0 || !IsPasswordSet()) return "";
                else return "*****"; 
            }
            set 
            {
                // Text typed in the grid is hashed at once, and the plain text is not kept.
                SetPassword(value);
            }
        }

        /// <summary>
        /// WinLogin.
        /// </summary>
        public string WinLogin
        {
            get { return _winLogin; }
            set { _winLogin = value; }
        }

        public UserRole Role
        {
            get
            {
                int cnt = UserRole.GetRolesCounter();

                // Runs only when this user lacks a role and the role table is empty; otherwise a
                // null role is returned as it is.
                if (_role == null && cnt == 0)
                {
                    //установить роль по умолчанию на admin 
                    _role = UserRole.CreateDefaultRole();
                    _id_role = _role.Id;
                    // The result of Save is ignored. For a new user without a password Save
                    // returns false without inserting, so the role then exists only in memory.
                    Save();
                }

                return _role;
            }
            set
            {
                _role = value;
                // value must not be null, because its Id is read.
                _id_role = _role.Id;
            }
        }

        public int Id_role
        {
            get { return _id_role; }
            set
            {
                _id_role = value;
                // Zero or negative ids are stored but load no role, so the previous Role object
                // stays.
                if (_id_role <= 0) return;
                _role = UserBaseProvider.GetUserRole(_id_role);
            }
        }


        #endregion

        #region Public methods

        public bool Validate(int id_user, string Password)
        {
            UserBase ub1 = UserBaseProvider.GetUserBase(id_user);
            byte[] b = PassService.getHash(Password);

            // Compares the stored hash with the hash of the given text byte by byte, and a length
            // mismatch fails at once.
            if (ub1.Password.Length != b.Length) return false;

            for (int i = 0; i < ub1.Password.Length; i++)
            {
                if (b[i] != ub1.Password[i]) return false;
            }
            // Only on a full match is the stored record copied into this object.
            SetUserBase(ub1);
            return true;
        }

        public bool Validate(int id_user)
        {
            try
            {
                UserBase ub1 = UserBaseProvider.GetUserBase(id_user);
                // Loads without any password check; any exception is shown to the user and
                // reported as false.
                SetUserBase(ub1); return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace,"Error UserBase",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
        }

        public int Id_User(string nameUser) 
        {
            return UserBaseProvider.GetUserID(nameUser);
        }

        /// <summary>
        /// Saves UserBase to database.
        /// </summary>
        public bool Save()
        {
            // Records that are not new are updated without the password check below.
            if (!IsNew) return UserBaseProvider.UpdateUserBase(this);
            // Пароль пользователя 1Б минимальный размер
            if ( ! IsPasswordSet()) return false;

            // Stores the id the provider returns, and -1 is treated as failure.
            Id = UserBaseProvider.InsertUserBase(this);
            return ( -1 != Id ); // Returns true if row is inserted, otherwise -1 - false.
        }

        public void SetPassword(string password)
        {
            _password = PassService.getHash(password);
        }

        public void SetUserBase(UserBase ub)
        {
            this.Id = ub.Id;
            _name = ub.Name;
            _password = ub.Password;
            _admin = ub.Admin;
            _role = ub.Role;
        }

        /// <summary>
        /// Deletes UserBase from database
        /// </summary>
        public bool Delete()
        {
            return UserBaseProvider.DeleteUserBase(this);
        }

        /// <summary>
        /// Validates login field, checks by database
        /// </summary>
        /// <param name="loginForTest">test login value</param>
        /// <returns>true if login already exists</returns>
        public bool IsWinLoginExist(string loginForTest) { return UserBaseProvider.IsWinLoginExist(this, loginForTest); }
        
        public bool IsPasswordSet()
        {
            // Reads only the first byte of the stored array.
            return _password[0] != (byte)0;
        }

        #endregion

        #region Static methods

        public static int GetUsersCounter() 
        {
            return UserBaseProvider.GetUsersCounter();
        }

        /// <summary>
        /// Создать пользователя по умолчанию на все
        /// </summary>
        /// <param name="ur"></param>
        /// <returns></returns>
        public static UserBase CreateDefaultUser(UserRole ur)
        {
            // создать администратора по умолчанию
            
            UserBase ub = new UserBase()
            {
                Name = Resources.Admin,
                Admin = true
            };
            // The password is set before Save so that Save's password check passes for this new
            // object. Save's result is not checked, and the object is returned either way.
            ub.SetPassword("123");
            ub.Role = ur;
            ub.Save();
            return ub;
        }

        #endregion
    }
}
