/*
 * Represents one agro_field row: a named field placed in a group (Id_main) and tied to a zone
 * (Id_zone) whose area comes from the zones table. GetProperties, used by the ID constructor,
 * joins agro_field to zones and fills every field in one read, while assigning Id_zone later
 * re-queries the area for the new zone. AddItem first calls the base class and inserts only when
 * that call returns nonzero and Id is still 0. EditItem and DeleteItem follow the same update,
 * link check, confirm and delete sequence as the other dictionaries, with TestLinks looking at
 * order lines and sowing control records.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors;
using Agro.Utilites;

namespace Agro.Dictionaries
{
    /// <summary>
    ///  Класс - Поле сельхоз техники
    /// </summary>
    public class DictionaryAgroField : DictionaryItem
    {
        private int _Id_zone = 0;
        private int _Id_main = 0;
        /// <summary>
        /// Area as read from zones.Square; the Square getter scales it by 100 before returning it.
        /// </summary>
        private double _Square = 0;

        public int Id_zone
        {
            get { return _Id_zone; }
            // Setting a positive zone immediately queries that zone's area; 0 or a negative value
            // sets the area to 0 without a query.
            set
            {
                _Id_zone = value;
                if (value > 0)
                {
                    Square = _cnMySQL.GetScalarValueNull<double>("SELECT  zones.Square FROM    zones WHERE   zones.Zone_ID = " + _Id_zone, 0);
                }
                else
                    Square = 0;
            }
        }

        public int Id_main
        {
            get { return _Id_main; }
            set { _Id_main = value; }
        }

        public double Square
        {
            // Returns the stored area multiplied by 100 and rounded to two decimals, so a stored
            // 0.123456 gives 12.35.
            get { return Math.Round(_Square*100, 2); }
            set { _Square = value; }
        }

        public DictionaryAgroField()
            : base()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ID"></param>
        public DictionaryAgroField(int ID)
            : base(ID)
        {
            GetProperties(ID);
        }

        /// <summary>
        /// Группа полей, в которую входит поле
        /// </summary>
        public DictionaryAgroFieldGrp Group
        {
            // A new group object, and so a new database read, is created on every access; callers
            // that use it repeatedly should keep the result.
            get { return new DictionaryAgroFieldGrp(_Id_main); }
        }

        /// <summary>
        /// Площадь поля, га
        /// </summary>
        public double AreaGa
        {
            // Returns the already scaled Square value, not the raw stored area.
            get { return Square; }
        }

        /// <summary>
        /// Код поля, привязанного к зоне (0 - нет)
        /// </summary>
        public int GetIdFromZoneId(int zoneId)
        {
            // When several fields share the zone, the lowest Id is returned; 0 is the fallback
            // when no field is bound to it.
            return _cnMySQL.GetScalarValueNull<int>("SELECT agro_field.Id FROM agro_field WHERE agro_field.Id_zone = " + zoneId + " ORDER BY agro_field.Id LIMIT 1", 0);
        }

        /// <summary>
        /// Чтение свойств поля из БД
        /// </summary>
        public void GetProperties(int ID)
        {
            // Id is set before the read, so it holds ID even when no row is found.
            Id = ID;
            // The LEFT OUTER JOIN keeps a field that has no matching zone; its Square then comes
            // back NULL and is read as 0.
            _sSQL = "SELECT   zones.Square, agro_field.* " +
                      "FROM " +
                          "agro_field " +
                      " LEFT OUTER JOIN " + 
                          "zones ON agro_field.Id_zone = zones.Zone_ID " +
                          "WHERE   agro_field.Id = " + ID;

            MySqlDataReader MyDataReader = _cnMySQL.GetDataReader(_sSQL);
            if (MyDataReader.Read())
            {
                Name = TotUtilites.NDBNullReader(MyDataReader, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(MyDataReader, "Comment", "").ToString();
                // Id_main and Id_zone are read without a null fallback, so the row is expected to
                // hold values for them.
                _Id_main = MyDataReader.GetInt32("Id_main");
                // Assigned to the backing field rather than through Id_zone, so loading does not
                // start a second area query.
                _Id_zone = MyDataReader.GetInt32("Id_zone");
                _Square = Convert.ToDouble(TotUtilites.NDBNullReader(MyDataReader, "Square", (object)0));
            }

            MyDataReader.Close();
        }

        /// <summary>
        /// Добавить
        /// </summary>
        /// <returns></returns>
        public override int AddItem()
        {
            // The insert runs only when the base AddItem returns nonzero and Id is still 0
            // afterwards; if either check fails, 0 is returned and no agro_field row is written.
            if (base.AddItem() == 0) return 0;
            if (Id != 0) return 0;
            _sSQL =
                "INSERT INTO `agro_field`(Id_main,Id_zone,Name,Comment) VALUES (?Id_main,?Id_zone,?Name,?Comment)";

            MySqlParameter[] sqlParam = new MySqlParameter[] {
                new MySqlParameter("?Name", MySqlDbType.VarChar),
                new MySqlParameter("?Comment", MySqlDbType.VarChar),
                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                new MySqlParameter("?Id_zone", MySqlDbType.Int32)
            };
            // Only the parameter is shortened to 50 characters; the Name property keeps its full
            // text.
            sqlParam[0].Value = Name.Length > 50 ? Name.Substring(0, 50) : Name;
            sqlParam[1].Value = Comment;
            sqlParam[2].Value = _Id_main;
            sqlParam[3].Value = _Id_zone;
            Id = _cnMySQL.ExecuteReturnLastInsert(_sSQL, sqlParam);
            return Id;
        }

        /// <summary>
        /// Сохранить
        /// </summary>
        /// <returns></returns>
        public override bool EditItem()
        {
            try
            {
                _sSQL = "UPDATE agro_field SET Id_main = ?Id_main ,Id_zone = ?Id_zone ,Name = ?Name ,Comment = ?Comment WHERE (ID = " + Id + ")";
                MySqlParameter[] sqlParam = new MySqlParameter[] {
                    new MySqlParameter("?Name", MySqlDbType.VarChar),
                new MySqlParameter("?Comment", MySqlDbType.VarChar),
                    new MySqlParameter("?Id_main", MySqlDbType.Int32),
                new MySqlParameter("?Id_zone", MySqlDbType.Int32)
                   };
                sqlParam[0].Value = Name;
                sqlParam[1].Value = Comment;
                sqlParam[2].Value = _Id_main;
                // Reads through the Id_zone getter, which returns the same backing field as
                // _Id_zone.
                sqlParam[3].Value = Id_zone;
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, sqlParam);
                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Resources.ApplicationName);
                return false;
            }
        }

        /// <summary>
        /// Удалить
        /// </summary>
        /// <returns></returns>
        public override bool DeleteItem(bool bQuestionNeed)
        {
            try
            {
                if (TestLinks())
                {
                    // Answering No (the default button) to the confirmation returns false with the
                    // row untouched.
                    if (bQuestionNeed && DialogResult.No == XtraMessageBox.Show(Properties.Resources.DeleteQuestion, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) return false;
                    _sSQL = "DELETE FROM agro_field WHERE ID = " + Id;
                    _cnMySQL.ExecuteNonQueryCommand(_sSQL);
                    // Resetting Id to 0 marks the object as no longer bound to a stored row.
                    Id = 0;
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Resources.ApplicationName);
                return false;
            }
        }

        /// <summary>
        /// Проверка перед удалением
        /// </summary>
        /// <returns></returns>
        public override bool TestLinks()
        {
            // тест в заказ-наряде
            _sSQL = "SELECT " +
                        "COUNT(agro_ordert.Id) " +
                        "FROM " +
                        "agro_ordert WHERE   Id_field  = " + Id;

            // Counts the order lines that use this field; 0 is the fallback value.
            int val = _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);

            // тест в контроле посевов
            _sSQL = "SELECT   COUNT(agro_ordert_control.Id) FROM   agro_ordert_control WHERE   Id_object  = " + Id + " AND Type_object = " + (int)OrderT_State.Sown;

            // The two counts are added, so a single link in either table is enough to block the
            // delete.
            val += _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);

            if (val == 0) return true;
            else
            {
                XtraMessageBox.Show(Properties.Resources.DeleteBun, Properties.Resources.ApplicationName);
                return false;
            }
        }

        /// <summary>
        /// Reports no duplicate for any name, so field names are never rejected as already
        /// existing.
        /// </summary>
        public override bool TestNameForExist(string sNameForTest)
        {
            return false;
        }
    }
}
