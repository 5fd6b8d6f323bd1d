/*
 * Loads, inserts, updates and deletes one row of the agro_price table, which holds a named price
 * list with an optional init date and command date. The ID constructor reads the row straight into
 * the object, and AddItem and EditItem write the current Name, Comment and both dates back through
 * named parameters on the shared _cnMySQL connection. DeleteItem first calls TestLinks, which
 * blocks removal while any agro_pricet row points at this list through Id_main, then optionally
 * asks the user, deletes the row and resets Id to 0. Errors in edit and delete are shown in a
 * message box and reported as false instead of being thrown.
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
    /// Класс прайсов работ
    /// </summary>
    public class DictionaryAgroCommand : DictionaryItem
    {
        /// <summary>
        /// Both dates are nullable: null means the column was NULL in the loaded row or was never
        /// set, and that null is passed on to insert and update.
        /// </summary>
        private DateTime? _DateInit = null;
        private DateTime? _DateComand = null;

        public DateTime? DateInit
        {
            get { return _DateInit; }
            set { _DateInit = value; }
        }

        public DateTime? DateComand
        {
            get { return _DateComand; }
            set { _DateComand = value; }
        }

        public DictionaryAgroCommand()
            : base()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ID"></param>
        public DictionaryAgroCommand(int ID)
            : base(ID)
        {
            // The query is built from the numeric ID; when no row matches, Name, Comment and both
            // dates keep their defaults.
            _sSQL = "SELECT   agro_price.* FROM agro_price WHERE   agro_price.Id = " + ID;

            MySqlDataReader MyDataReader = _cnMySQL.GetDataReader(_sSQL);
            if (MyDataReader.Read())
            {
                Name = TotUtilites.NDBNullReader(MyDataReader, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(MyDataReader, "Comment", "").ToString();
                // Each date is read only when its column is not DBNull, because GetDateTime cannot
                // convert a NULL; otherwise the field stays null.
                if (MyDataReader.GetValue(MyDataReader.GetOrdinal("DateInit")) != DBNull.Value)
                    _DateInit = MyDataReader.GetDateTime(MyDataReader.GetOrdinal("DateInit"));
                if (MyDataReader.GetValue(MyDataReader.GetOrdinal("DateComand")) != DBNull.Value)
                    _DateComand = MyDataReader.GetDateTime("DateComand");
            }
            MyDataReader.Close();
        }

        /// <summary>
        /// Добавить
        /// </summary>
        /// <returns></returns>
        public override int AddItem()
        {
            _sSQL =
                "INSERT INTO `agro_price`(Name,DateComand,DateInit,Comment) VALUES (?Name,?DateComand,?DateInit,?Comment)";

            // Parameters are matched by their names in the SQL, so the array order (Name, Comment,
            // DateInit, DateComand) may differ from the column list; only the index assignments
            // below must follow this array.
            MySqlParameter[] sqlParam = new MySqlParameter[] {
                new MySqlParameter("?Name", MySqlDbType.VarChar),
                new MySqlParameter("?Comment", MySqlDbType.VarChar),
                new MySqlParameter("?DateInit", MySqlDbType.DateTime),
                new MySqlParameter("?DateComand", MySqlDbType.DateTime)
            };
            // The Name property itself is cut, so after the insert the object keeps the shortened
            // text; a 60-character name keeps its first 50 characters.
            if (Name.Length > 50)
                Name = Name.Substring(0, 50);
            sqlParam[0].Value = Name;
            sqlParam[1].Value = Comment;
            sqlParam[2].Value = _DateInit;
            sqlParam[3].Value = _DateComand;
            // The key returned by ExecuteReturnLastInsert becomes this object's Id and is also the
            // method's result.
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
                // Only the row whose ID equals the current Id is changed, so the object must have
                // been loaded or inserted first.
                _sSQL = "UPDATE agro_price SET Name = ?Name ,DateInit = ?DateInit ,DateComand = ?DateComand,Comment = ?Comment WHERE (ID = " + Id + ")";
                MySqlParameter[] sqlParam = new MySqlParameter[] {
                    new MySqlParameter("?Name", MySqlDbType.VarChar),
                    new MySqlParameter("?Comment", MySqlDbType.VarChar),
                    new MySqlParameter("?DateInit", MySqlDbType.DateTime),
                    new MySqlParameter("?DateComand", MySqlDbType.DateTime)
                   };
                sqlParam[0].Value = Name;
                sqlParam[1].Value = Comment;
                sqlParam[2].Value = _DateInit;
                sqlParam[3].Value = _DateComand;
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, sqlParam);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in building or running the update is shown to the user and turned
                // into false.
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
                    // The confirmation defaults to the second button (No); answering No returns
                    // false without deleting, and with bQuestionNeed false the row is deleted
                    // without asking.
                    if (bQuestionNeed && DialogResult.No == XtraMessageBox.Show(Properties.Resources.DeleteQuestion, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) return false;
                    _sSQL = "DELETE FROM agro_price WHERE ID = " + Id;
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
            // тест в прайсе работ
            _sSQL = "SELECT " +
                        "COUNT(agro_pricet.Id) " +
                        "FROM " +
                        "agro_pricet WHERE   Id_main  = " + Id;

            // Counts the price lines that belong to this list, with 0 passed as the fallback
            // value.
            int val = _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);

            if (val == 0) return true;
            else
            {
                // A nonzero count shows the DeleteBun message, and DeleteItem then returns false
                // without asking or deleting.
                XtraMessageBox.Show(Properties.Resources.DeleteBun, Properties.Resources.ApplicationName);
                return false;
            }
        }
    }
}
