/*
 * Maps the users_list entity: a user row with an Id key, a required Name, Password bytes and Admin
 * flag, an optional WinLogin and Id_role, and the acs_users rows that refer to it. Each setter
 * reports its write to the change tracker. The acs_users collection is fetched from the
 * RelationshipManager on each get.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="users_list")]
    public class users_list : EntityObject
    {
        /// <summary>
        /// The factory takes every non-nullable column, so its result passes the not-null checks.
        /// WinLogin and Id_role are left null.
        /// </summary>
        public static users_list Createusers_list(int id, string name, byte[] password, bool admin)
        {
            users_list users_list = new users_list();
            users_list.Id = id;
            users_list.Name = name;
            users_list.Password = password;
            users_list.Admin = admin;
            return users_list;
        }
        private int _Id;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Assigning the same Id again raises no change notifications.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private string _Name;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // A null name throws inside SetValidValue after Changing has been reported.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _WinLogin;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string WinLogin
        {
            get
            {
                return _WinLogin;
            }
            set
            {
                ReportPropertyChanging("WinLogin");
                _WinLogin = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WinLogin");
            }
        }
        /// <summary>
        /// The Password value is held as a byte array and is not nullable.
        /// </summary>
        private byte[] _Password;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public byte[] Password
        {
            get
            {
                // The getter returns the result of StructuralObject.GetValidValue instead of the
                // raw field.
                return StructuralObject.GetValidValue(_Password);
            }
            set
            {
                ReportPropertyChanging("Password");
                // A null array throws because of the false flag.
                _Password = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Password");
            }
        }
        private bool _Admin;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public bool Admin
        {
            get
            {
                return _Admin;
            }
            set
            {
                ReportPropertyChanging("Admin");
                // SetValidValue returns the bool as given, so this setter only adds the
                // notifications.
                _Admin = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Admin");
            }
        }
        /// <summary>
        /// A plain nullable int with no navigation property in this class. Assigning null clears
        /// it.
        /// </summary>
        private Nullable<int> _Id_role;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> Id_role
        {
            get
            {
                return _Id_role;
            }
            set
            {
                ReportPropertyChanging("Id_role");
                _Id_role = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id_role");
            }
        }
        /// <summary>
        /// Lists the acs_users rows linked through FK_md_acs_users_users_list_Id.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_acs_users_users_list_Id", "acs_users")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<acs_users> md_acs_users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<acs_users>("MotorDepotModel.FK_md_acs_users_users_list_Id", "acs_users");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is handed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<acs_users>("MotorDepotModel.FK_md_acs_users_users_list_Id", "acs_users", value);
                }
            }
        }
    }
}
