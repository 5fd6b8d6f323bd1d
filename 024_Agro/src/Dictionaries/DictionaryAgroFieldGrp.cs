/*
 * Stores one field-group row in the agro_fieldgroupe MySQL table and keeps the object's Id in step
 * with that row. The ID constructor loads Name and Comment. AddItem inserts an unsaved object and
 * keeps the new key in Id. EditItem and DeleteItem act on the row matching Id, and DeleteItem
 * first asks TestLinks whether any agro_field row still points at the group.
 * CreateFromCheckZoneGrp inserts a group named after a zone group, then adds one
 * DictionaryAgroField per zone in it, linked back through Id_main.
 */
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using Agro.Utilites;

namespace Agro.Dictionaries
{
    public class DictionaryAgroFieldGrp : DictionaryItem
    {
        public DictionaryAgroFieldGrp()
        {
        }

        /// <param name="ID">if 0 - then empty object created, else load information from SQL database</param>
        public DictionaryAgroFieldGrp(int ID)
            : base(ID)
        {
            _sSQL = "SELECT   agro_fieldgroupe.* FROM agro_fieldgroupe WHERE   agro_fieldgroupe.Id = " + ID;
            MySqlDataReader reader = _cnMySQL.GetDataReader(_sSQL);
            // Only the first matching row is read; if none matches, this constructor assigns
            // nothing to Name or Comment.
            if (reader.Read())
            {
                Name = TotUtilites.NDBNullReader(reader, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(reader, "Comment", "").ToString();
            }
            reader.Close();
        }

        public override int AddItem()
        {
            // A zero from the base AddItem aborts the insert and is passed on as 0.
            if (base.AddItem() == 0)
                return 0;
            // Only an unsaved object (Id 0) is inserted, so a second AddItem on the same object
            // returns 0 and adds no row.
            if (Id != 0)
                return 0;
            _sSQL = "INSERT INTO `agro_fieldgroupe`(Name,Comment) VALUES (?Name,?Comment)";
            MySqlParameter[] sqlParameters = new MySqlParameter[2];
            sqlParameters[0] = new MySqlParameter("?Name", MySqlDbType.String);
            // Names longer than 50 characters are cut, so a 60-character name is stored as its
            // first 50.
            sqlParameters[0].Value = Name.Length > 50 ? Name.Substring(0, 50) : Name;
            sqlParameters[1] = new MySqlParameter("?Comment", MySqlDbType.String);
            sqlParameters[1].Value = Comment;
            // Id takes the key returned for the new row, and that key is also the method's result.
            Id = _cnMySQL.ExecuteReturnLastInsert(_sSQL, sqlParameters);
            return Id;
        }

        public override bool EditItem()
        {
            // Any exception is shown in a message box and reported as false rather than thrown to
            // the caller.
            try
            {
                _sSQL = "UPDATE agro_fieldgroupe SET Name = ?Name ,Comment = ?Comment WHERE (ID = " + Id + ")";
                MySqlParameter[] sqlParameters = new MySqlParameter[2];
                sqlParameters[0] = new MySqlParameter("?Name", MySqlDbType.String);
                sqlParameters[0].Value = Name;
                sqlParameters[1] = new MySqlParameter("?Comment", MySqlDbType.String);
                sqlParameters[1].Value = Comment;
                _cnMySQL.ExecuteNonQueryCommand(_sSQL, sqlParameters);
                return true;
            }
            catch (System.Exception Err)
            {
                XtraMessageBox.Show(Err.Message, Properties.Resources.ApplicationName);
                return false;
            }
        }

        public override bool DeleteItem(bool bQuestionNeed)
        {
            try
            {
                // TestLinks shows its own message when links exist, so the false here needs no
                // further notice.
                if (TestLinks())
                {
                    // The default button is No, so pressing Enter on the prompt keeps the row.
                    if ((bQuestionNeed == true) && (DialogResult.No == XtraMessageBox.Show(Properties.Resources.DeleteQuestion, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)))
                        return false;
                    _sSQL = "DELETE FROM agro_fieldgroupe WHERE ID = " + Id;
                    _cnMySQL.ExecuteNonQueryCommand(_sSQL);
                    // Resetting Id marks the object as unsaved, so a later AddItem would insert it
                    // again.
                    Id = 0;
                    return true;
                }
                else return false;
            }
            catch (System.Exception Err)
            {
                XtraMessageBox.Show(Err.Message, Properties.Resources.ApplicationName);
                return false;
            }
        }

        /// <summary>
        /// test if agroFieldGrp have links from other tables.
        /// </summary>
        /// <returns>true - no links, false - cannot be deleted because have links</returns>
        public override bool TestLinks()
        {
            _sSQL = "SELECT   COUNT(agro_field.Id) FROM   agro_field WHERE   Id_main  = " + Id;
            int iScalarValue = _cnMySQL.GetScalarValueNull<int>(_sSQL, 0);
            // A count of 0 means no field uses this group as its Id_main, so deletion may go
            // ahead.
            if (iScalarValue == 0)
                return true;
            else
            {
                XtraMessageBox.Show(Properties.Resources.DeleteBun, Properties.Resources.ApplicationName);
                return false;
            }
        }

        public override bool TestNameForExist(string sNameForTest)
        {
            // Excluding the object's own Id lets a group keep its current name without being
            // reported as a duplicate.
            _sSQL = "SELECT   agro_fieldgroupe.Id FROM agro_fieldgroupe WHERE   agro_fieldgroupe.Name = ?Name AND agro_fieldgroupe.Id <> " + Id;
            MySqlParameter[] sqlParameters = new MySqlParameter[1];
            sqlParameters[0] = new MySqlParameter("?Name", MySqlDbType.String); sqlParameters[0].Value = sNameForTest;
            int iScalarValue = _cnMySQL.GetScalarValueIntNull(_sSQL, sqlParameters);
            // Unlike TestLinks, true here means a conflict: another group already holds the name.
            if (iScalarValue > 0)
            {
                XtraMessageBox.Show(Properties.Resources.FieldGroupeExist + " " + sNameForTest + "!", Properties.Resources.ApplicationName);
                return true;
            }
            else
                return false;
        }

        public int CreateFromCheckZoneGrp(string sZoneGrp, int iZoneGrpId)
        {
            // Only an unsaved object can be filled this way; otherwise 0 is returned and nothing
            // is created.
            if (Id != 0)
                return 0;
            Name = sZoneGrp;
            Comment = Properties.Resources.AutocreationFromZone;
            Id = AddItem();
            // AddItem returns 0 when no insert happened, and then no fields are created.
            if (Id > 0)
            {
                _sSQL = "SELECT   zones.Zone_ID,  zones.Name FROM  zones WHERE ZonesGroupId = " + iZoneGrpId;
                MySqlDataReader zoneReader = _cnMySQL.GetDataReader(_sSQL);
                // Each zone with this ZonesGroupId yields one field named after the zone. The
                // result of each field's AddItem is not checked.
                while (zoneReader.Read())
                {
                    DictionaryAgroField agroField = new DictionaryAgroField(0);
                    agroField.Name = zoneReader.GetString("Name");
                    agroField.Id_main = Id;
                    agroField.Id_zone = zoneReader.GetInt32("Zone_ID");
                    agroField.Comment = Properties.Resources.AutocreationFromZone;
                    agroField.AddItem();
                }
                zoneReader.Dispose();
                return Id;
            }
            return 0;
        }

        /// <summary>
        /// Returns the same text that CreateFromCheckZoneGrp writes into the Comment of the group
        /// and of each field it creates.
        /// </summary>
        public string CommentForCreateFromCheckZoneGrp()
        {
            return Properties.Resources.AutocreationFromZone;
        }
    }
}
