/*
 * Represents one line of a price list: a row of agro_pricet that links a parent list (Id_main)
 * with a work, a vehicle, an implement and a unit, plus a price and a comment. The ID constructor
 * loads the row, AddItem inserts the current values and takes the generated key as Id, EditItem
 * rewrites every column of the row with that Id, and DeleteItem removes it. TestLinks always
 * allows deletion, so DeleteItem depends only on the optional confirmation. This class never reads
 * or writes Name.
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
    /// Класс - Позиции в прайсах работ
    /// </summary>
    public sealed class DictionaryAgroPrice : DictionaryItem
    {
        private int _Id_main = 0;
        private int _Id_work = 0;
        private int _Id_unit = 0;
        private int _Id_mobitel = 0;
        private int _Id_agregat = 0;

        private double _Price = 0;

        public int Id_main
        {
            get { return _Id_main; }
            set { _Id_main = value;}
        }

        public int Id_work
        {
            get { return _Id_work; }
            set { _Id_work = value;}
        }

        public int Id_unit
        {
            get { return _Id_unit; }
            set { _Id_unit = value;}
        }

        public int Id_mobitel
        {
            get { return _Id_mobitel; }
            set { _Id_mobitel = value; }
        }

        public int Id_agregat
        {
            get { return _Id_agregat; }
            set { _Id_agregat = value; }
        }

        public double Price
        {
            get { return _Price; }
            set { _Price = value;}
        }

        public DictionaryAgroPrice()
            : base()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ID"></param>
        public DictionaryAgroPrice(int ID)
            : base(ID)
        {
            // When no row matches, every key and the price stay 0 and Comment keeps its default.
            _sSQL = "SELECT   agro_pricet.* FROM agro_pricet WHERE   agro_pricet.Id = " + ID;

            MySqlDataReader MyDataReader = _cnMySQL.GetDataReader(_sSQL);
            if (MyDataReader.Read())
            {
                Comment = TotUtilites.NDBNullReader(MyDataReader, "Comment", "").ToString();
                // Id_main is read without a null fallback, while the other key columns fall back
                // to 0 when NULL, so the row is expected to name its parent list.
                _Id_main = MyDataReader.GetInt32("Id_main");
                _Id_work = Convert.ToInt32(TotUtilites.NDBNullReader(MyDataReader, "Id_work", (object)0));
                _Id_mobitel = Convert.ToInt32(TotUtilites.NDBNullReader(MyDataReader, "Id_mobitel", (object)0));
                _Id_agregat = Convert.ToInt32(TotUtilites.NDBNullReader(MyDataReader, "Id_agregat", (object)0));
                _Id_unit = Convert.ToInt32(TotUtilites.NDBNullReader(MyDataReader, "Id_unit", (object)0));
                // A NULL price is converted to 0.
                _Price = Convert.ToDouble(TotUtilites.NDBNullReader(MyDataReader, "Price", (object)0));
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
                "INSERT INTO `agro_pricet`" +
                "(Id_main,Id_work,Id_mobitel,Id_agregat,Id_unit,Price,Comment) " +
                " VALUES (?Id_main,?Id_work,?Id_mobitel,?Id_agregat,?Id_unit,?Price,?Comment)";

            // The array order equals the column list, so index i pairs with the i-th column;
            // parameters are still bound by their names.
            MySqlParameter[] sqlParam = new MySqlParameter[] {
                new MySqlParameter("?Id_main", MySqlDbType.Int32),
                new MySqlParameter("?Id_work", MySqlDbType.Int32),
                new MySqlParameter("?Id_mobitel", MySqlDbType.Int32),
                new MySqlParameter("?Id_agregat", MySqlDbType.Int32),
                new MySqlParameter("?Id_unit", MySqlDbType.Int32),
                new MySqlParameter("?Price", MySqlDbType.Float),
                new MySqlParameter("?Comment", MySqlDbType.VarChar)
            };
            sqlParam[0].Value = _Id_main;
            sqlParam[1].Value = _Id_work;
            sqlParam[2].Value = _Id_mobitel;
            sqlParam[3].Value = _Id_agregat;
            sqlParam[4].Value = _Id_unit;
            // The double price is bound to a parameter declared as MySqlDbType.Float.
            sqlParam[5].Value = _Price;
            sqlParam[6].Value = Comment;
            // The key returned by ExecuteReturnLastInsert becomes Id, binding this object to the
            // new row.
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
                // All seven columns are overwritten, so every field must hold its intended value
                // before the call.
                _sSQL = "UPDATE agro_pricet SET Id_main = ?Id_main ,Id_work = ?Id_work ,Id_mobitel = ?Id_mobitel ,Id_agregat = ?Id_agregat,Id_unit = ?Id_unit,Price = ?Price,Comment = ?Comment WHERE (ID = " + Id + ")";
                MySqlParameter[] sqlParam = new MySqlParameter[] {
                    new MySqlParameter("?Id_main", MySqlDbType.Int32),
                    new MySqlParameter("?Id_work", MySqlDbType.Int32),
                    new MySqlParameter("?Id_mobitel", MySqlDbType.Int32),
                    new MySqlParameter("?Id_agregat", MySqlDbType.Int32),
                    new MySqlParameter("?Id_unit", MySqlDbType.Int32),
                    new MySqlParameter("?Price", MySqlDbType.Float),
                    new MySqlParameter("?Comment", MySqlDbType.VarChar)
                   };
                sqlParam[0].Value = _Id_main;
                sqlParam[1].Value = _Id_work;
                sqlParam[2].Value = _Id_mobitel;
                sqlParam[3].Value = _Id_agregat;
                sqlParam[4].Value = _Id_unit;
                sqlParam[5].Value = _Price;
                sqlParam[6].Value = Comment;
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, sqlParam);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and returned as false.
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
                    // Because TestLinks passes unconditionally here, this confirmation is the only
                    // gate; the default button is No.
                    if (bQuestionNeed && DialogResult.No == XtraMessageBox.Show(Properties.Resources.DeleteQuestion, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) return false;
                    _sSQL = "DELETE FROM agro_pricet WHERE ID = " + Id;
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
            // No table is checked for references to a price line, so deletion is never blocked
            // here.
            return true;
        }
    }
}
