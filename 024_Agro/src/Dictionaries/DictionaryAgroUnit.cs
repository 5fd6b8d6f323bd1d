/*
 * Maps one row of the agro_unit table onto this object and writes it back through the _cnMySQL
 * helper inherited from DictionaryItem. The ID constructor reads Name, Comment, NameShort and
 * Factor, replacing NULL columns with defaults. AddItem inserts a new row and keeps the returned
 * key in Id. EditItem and DeleteItem then target the row with that Id. DeleteItem first calls
 * TestLinks, which blocks deletion while agro_pricet rows use the unit. Database errors in editing
 * and deleting are shown in a message box and returned as false instead of being thrown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Agro.Utilites;
using MySql.Data.MySqlClient;
using Agro.Properties;

namespace Agro.Dictionaries
{
    /// <summary>
    /// Единица измерения
    /// </summary>
    public sealed class DictionaryAgroUnit : DictionaryItem
    {

        /// <summary>
        /// Backing field for NameShort. It is filled from the NameShort column on load and written
        /// by both AddItem and EditItem.
        /// </summary>
        private string _NameShort;

        /// <summary>
        /// Краткое наименование
        /// </summary>
        public string NameShort
        {
            set
            {
                _NameShort = value;
            }
            get
            {
                return _NameShort;
            }
        }

        /// <summary>
        /// Stays 0 when the Factor column is NULL or no row matched the Id, so a zero factor is a
        /// possible value.
        /// </summary>
        private double _Factor;

        /// <summary>
        /// Коэффициент приведения к базовой единице хранения
        /// </summary>
        public double Factor
        {
            set
            {
                _Factor = value;
            }
            get
            {
                return _Factor;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DictionaryAgroUnit()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ID">Идентификатор</param>
        public DictionaryAgroUnit(int ID) : base(ID)
        {
            _sSQL = "SELECT   agro_unit.* " +
                    "FROM agro_unit " +
                    "WHERE   agro_unit.Id = " + ID;

            // If no row has this Id, Read returns false and every field keeps its default; no
            // error is raised.
            MySqlDataReader MyData = _cnMySQL.GetDataReader(_sSQL);

            if (MyData.Read())
            {
                Name = TotUtilites.NDBNullReader(MyData, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(MyData, "Comment", "").ToString();
                _NameShort = TotUtilites.NDBNullReader(MyData, "NameShort", "").ToString();
                // A NULL column falls back to 0 before conversion. A stored 1000 becomes 1000.0.
                _Factor = Convert.ToDouble(TotUtilites.NDBNullReader(MyData, "Factor", 0));
            }

            MyData.Close();
        }

        /// <summary>
        /// Запись нового элемента в таблицу.
        /// </summary>
        /// <returns>Возвращает идентификатор нового элемента</returns>
        public override int AddItem()
        {
            // Nothing is written and 0 is returned unless the base check succeeds and the object
            // is still unsaved (Id is 0). For example, an object loaded with Id 5 gets 0 back.
            if (base.AddItem() == 0 || Id != 0)
                return 0;

            _sSQL =
            "INSERT INTO `agro_unit`(Name,NameShort,Factor,Comment) " +
            "VALUES (?Name,?NameShort,?Factor,?Comment)";

            // The parameters are bound by their ?names, so their order in the array need not match
            // the column order in the SQL.
            MySqlParameter[] MyParams = new MySqlParameter[4];
            MyParams[0] = new MySqlParameter("?Name", MySqlDbType.String);
            // The name is cut to its first 50 characters on insert, so a 60-character name stores
            // characters 0 to 49. EditItem writes the name without cutting it.
            MyParams[0].Value = Name.Length > 50 ? Name.Substring(0, 50) : Name;
            MyParams[1] = new MySqlParameter("?Comment", MySqlDbType.String);
            MyParams[1].Value = Comment;
            MyParams[2] = new MySqlParameter("?NameShort", MySqlDbType.String);
            MyParams[2].Value = _NameShort;
            MyParams[3] = new MySqlParameter("?Factor", MySqlDbType.Double);
            MyParams[3].Value = _Factor;

            // Id takes the value returned by ExecuteReturnLastInsert, so later EditItem and
            // DeleteItem calls address this new row.
            Id = _cnMySQL.ExecuteReturnLastInsert(_sSQL, MyParams);

            return Id;
        }
        /// <summary>
        /// Редактирование существующего элемента
        /// </summary>
        /// <returns>Признак успешного окончания операции 
        /// <para>true - запись успешно изменена</para>
        /// <para>false - ошибка</para> 
        /// </returns>
        public override bool EditItem()
        {
            try
            {
                _sSQL =
                "UPDATE agro_unit " +
                "SET Name = ?Name " +
                ",NameShort = ?NameShort " +
                ",Comment = ?Comment" +
                ",Factor = ?Factor " +
                "WHERE (ID = " + Id + ")";

                MySqlParameter[] MyParams = new MySqlParameter[4];
                MyParams[0] = new MySqlParameter("?Name", MySqlDbType.String);
                MyParams[0].Value = Name;
                MyParams[1] = new MySqlParameter("?Comment", MySqlDbType.String);
                MyParams[1].Value = Comment;
                MyParams[2] = new MySqlParameter("?NameShort", MySqlDbType.String);
                MyParams[2].Value = _NameShort;
                MyParams[3] = new MySqlParameter("?Factor", MySqlDbType.Double);
                MyParams[3].Value = _Factor;

                // Returns true whenever no exception occurs, even if the WHERE clause matched no
                // row.
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, MyParams);

                return true;
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Resources.ApplicationName);
                return false;
            }
        }

        /// <summary>
        /// Удаление элемента из таблицы
        /// </summary>
        /// <param name="bQuestionNeed">Нужно ли запрашиватьподтверждение от пользователя перед удалением</param>
        /// <returns>Признак успешного окончания операции 
        /// <para>true - запись успешно удалена</para>
        /// <para>false - ошибка</para> 
        /// </returns>
        public override bool DeleteItem(bool bQuestionNeed)
        {
            try
            {
                if (TestLinks())
                {
                    // The question is asked only after TestLinks has allowed deletion. Button2
                    // (No) is the default, and answering No returns false without deleting.
                    if (bQuestionNeed && DialogResult.No == XtraMessageBox.Show(Resources.DeleteQuestion, Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                        return false;

                    _sSQL = "DELETE FROM agro_unit WHERE ID = " + Id;

                    _cnMySQL.ExecuteNonQueryCommand(_sSQL);

                    // Resetting Id to 0 marks the object as unsaved, so a later AddItem would
                    // insert it again as a new row.
                    Id = 0;
                    return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Resources.ApplicationName);
                return false;
            }
        }

        /// <summary>
        /// Проверка невозможности удаления элемента из таблицы
        /// </summary>
        /// <returns>Признак успешного окончания операции 
        /// <para>true - удаление разрешено</para>
        /// <para>false - удаление запрещено</para> 
        /// </returns>
        public override bool TestLinks()
        {
            _sSQL =
            "SELECT   COUNT(agro_pricet.Id) " +
            "FROM   agro_pricet " +
            "WHERE   `Id_unit`  = " + Id;

            // 0 is passed as the fallback value for the count.
            int iCnt = _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);

            // Deletion is allowed only while no row in agro_pricet points to this unit through
            // Id_unit.
            if (iCnt == 0)
                return true;

            // TestLinks reports the refusal itself, so DeleteItem just returns false without a
            // second message.
            XtraMessageBox.Show(Resources.DeleteBun, Resources.ApplicationName);
            return false;
        }

        /// <summary>
        /// Проверка наличия записи в таблице с таким же именем
        /// </summary>
        /// <param name="sNameForTest">Тестируемое имя</param>
        /// <returns>Признак успешного окончания операции 
        /// <para>true - записи уже имеется</para>
        /// <para>false - записи в таблице нет</para> 
        /// </returns>
        public override bool TestNameForExist(string sNameForTest)
        {
            // Excluding the current Id lets an edited unit keep its own name. For an unsaved item
            // Id is 0, so the name is compared against all rows.
            _sSQL =
            "SELECT   agro_unit.Id " +
            "FROM agro_unit " +
            "WHERE   agro_unit.Name = ?Name AND agro_unit.Id <> " + Id;

            MySqlParameter[] MyParams = new MySqlParameter[1];
            MyParams[0] = new MySqlParameter("?Name", MySqlDbType.String);
            MyParams[0].Value = sNameForTest;

            int iResult = _cnMySQL.GetScalarValueIntNull(_sSQL, MyParams);

            // Any positive Id returned means another row already uses the name. The user is told
            // which name clashes, and true is returned.
            if (iResult > 0)
            {
                XtraMessageBox.Show(Resources.UnitExist + " " + sNameForTest + "!", Resources.ApplicationName);
                return true;
            }

            return false;
        }

    }

}
