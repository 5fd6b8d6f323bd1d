/*
 * Represents one agricultural work type from agro_work: a name, a comment and a speed range given
 * by SpeedBottom and SpeedTop. The ID constructor loads the row, AddItem inserts only when the
 * base class call returns nonzero and Id is still 0, EditItem updates the row with the current Id,
 * and DeleteItem removes it once TestLinks finds no price lines and no order lines using this
 * work. TestNameForExist looks for another work with the same name and warns the user when it
 * finds one.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors;
using Agro.Utilites;

namespace Agro.Dictionaries
{
    /// <summary>
    /// Класс - Сельхоз. работа
    /// </summary>
    public class DictionaryAgroWorkType : DictionaryItem
    {
        /// <summary>
        /// Both limits start at 0, and a NULL column also loads as 0.
        /// </summary>
        private double _SpeedBottom = 0;
        private double _SpeedTop = 0;

        /// <summary>
        /// Минимальная скорость
        /// </summary>
        public double SpeedBottom
        {
            get { return _SpeedBottom; }
            set { _SpeedBottom = value; }
        }

        /// <summary>
        /// Максимальная скорость
        /// </summary>
        public double SpeedTop
        {
            get { return _SpeedTop; }
            set { _SpeedTop = value; }
        }

        public DictionaryAgroWorkType()
            : base()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ID"></param>
        public DictionaryAgroWorkType(int ID)
            : base(ID)
        {
            // When no row matches, Name, Comment and both speeds keep their defaults.
            _sSQL = "SELECT   agro_work.* FROM agro_work WHERE   agro_work.Id = " + ID;

            MySqlDataReader MyDataReader = _cnMySQL.GetDataReader(_sSQL);
            if (MyDataReader.Read())
            {
                Name = TotUtilites.NDBNullReader(MyDataReader, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(MyDataReader, "Comment", "").ToString();
                _SpeedBottom = Convert.ToDouble(TotUtilites.NDBNullReader(MyDataReader, "SpeedBottom", (object)0));
                _SpeedTop = Convert.ToDouble(TotUtilites.NDBNullReader(MyDataReader, "SpeedTop", (object)0));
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
            // afterwards; otherwise 0 is returned and no agro_work row is written.
            if (base.AddItem() == 0) return 0;
            if (Id != 0) return 0;
            _sSQL =
                "INSERT INTO `agro_work`(Name,SpeedBottom,SpeedTop,Comment) VALUES (?Name,?SpeedBottom,?SpeedTop,?Comment)";

            MySqlParameter[] sqlParam = new MySqlParameter[] {
                new MySqlParameter("?Name", MySqlDbType.VarChar),
                new MySqlParameter("?Comment", MySqlDbType.VarChar),
                new MySqlParameter("?SpeedBottom", MySqlDbType.Float),
                new MySqlParameter("?SpeedTop", MySqlDbType.Float)
            };
            // Only the parameter is shortened; a 60-character Name is stored as its first 50
            // characters while the property keeps all 60.
            sqlParam[0].Value = Name.Length>50 ? Name.Substring(0,50) : Name;
            sqlParam[1].Value = Comment;
            sqlParam[2].Value = _SpeedBottom;
            sqlParam[3].Value = _SpeedTop;
            // The key returned by ExecuteReturnLastInsert becomes Id and the method's result.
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
                // SET lists the columns in a different order than the parameter array; binding is
                // by name, so only the index assignments below must match the array.
                _sSQL = "UPDATE agro_work SET Name = ?Name ,SpeedBottom = ?SpeedBottom ,Comment = ?Comment,SpeedTop = ?SpeedTop WHERE (ID = " + Id + ")";
                MySqlParameter[] sqlParam = new MySqlParameter[] {
                    new MySqlParameter("?Name", MySqlDbType.VarChar),
                    new MySqlParameter("?Comment", MySqlDbType.VarChar),
                    new MySqlParameter("?SpeedBottom", MySqlDbType.Float),
                    new MySqlParameter("?SpeedTop", MySqlDbType.Float)
                   };
                sqlParam[0].Value = Name;
                sqlParam[1].Value = Comment;
                sqlParam[2].Value = _SpeedBottom;
                sqlParam[3].Value = _SpeedTop;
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
                    // Answering No (the default button) returns false with the row untouched; with
                    // bQuestionNeed false no question is asked.
                    if (bQuestionNeed && DialogResult.No == XtraMessageBox.Show(Properties.Resources.DeleteQuestion, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) return false;
                    _sSQL = "DELETE FROM agro_work WHERE ID = " + Id;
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
                        "agro_pricet WHERE   Id_work  = " + Id;

            // Counts price lines that refer to this work, with 0 as the fallback value.
            int val = _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);
            // тест в заказ-нарядах
            _sSQL = "SELECT " +
                        "COUNT(agro_ordert.Id) " +
                        "FROM " +
                        "agro_ordert WHERE   Id_work  = " + Id;

            // The order line count is added, so a link in either table blocks the delete and shows
            // the DeleteBun message.
            val += _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);

            if (val == 0) return true;
            else
            {
                XtraMessageBox.Show(Properties.Resources.DeleteBun, Properties.Resources.ApplicationName);
                return false;
            }
        }

        public override bool TestNameForExist(string sNameForTest)
        {
            // Rows with the current Id are excluded, so an item compared with its own stored name
            // is not a duplicate.
            _sSQL = "SELECT " +
                        "agro_work.Id FROM agro_work " +
                        "WHERE   agro_work.Name = ?Name AND agro_work.Id <> " + Id;

            MySqlParameter[] sqlParam = new MySqlParameter[] {
                new MySqlParameter("?Name", MySqlDbType.VarChar)
            };
            sqlParam[0].Value = sNameForTest;

            // The result is the Id of a matching row; any positive value, such as 7, means another
            // work already has the name, so the warning is shown and true is returned.
            int cute = _cnMySQL.GetScalarValueIntNull(_sSQL, sqlParam);
            if (cute > 0)
            {
                XtraMessageBox.Show(Properties.Resources.WorkTypeExist + " " + sNameForTest + "!", Properties.Resources.ApplicationName);
                return true;
            }
            else
                return false;
        }
    }
}
