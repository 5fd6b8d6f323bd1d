/*
 * Loads one attached implement (a row of agro_agregat) into the dictionary item, either by
 * database Id in the constructor or by sensor identifier through InitFromIdentifier. Both paths go
 * through the private Read. Read fills Id, Name, Comment, InvNumber and Identifier from the first
 * row returned, putting empty text or 0 in place of NULL columns.
 */
using System;
using Agro.Utilites;
using MySql.Data.MySqlClient;

namespace Agro.Dictionaries
{
    /// <summary>
    /// Агрегат (навесное оборудование): инвентарный номер и идентификатор его датчика
    /// </summary>
    public sealed class DictionaryAgroAgregat : DictionaryItem
    {
        public DictionaryAgroAgregat()
        {
        }

        /// <summary>
        /// The integer ID is concatenated into the SQL. The result of Read is ignored here, so a
        /// missing row is not reported to the caller and the properties keep whatever values they
        /// already had.
        /// </summary>
        public DictionaryAgroAgregat(int ID) : base(ID)
        {
            Read("SELECT agro_agregat.* FROM agro_agregat WHERE agro_agregat.Id = " + ID, null);
        }

        /// <summary>
        /// Идентификатор агрегата в данных датчика
        /// </summary>
        public ushort Identifier { get; set; }

        /// <summary>
        /// Инвентарный номер
        /// </summary>
        public string InvNumber { get; set; }

        /// <summary>
        /// Чтение агрегата по идентификатору датчика; false - такого нет
        /// </summary>
        public bool InitFromIdentifier(ushort identifier)
        {
            MySqlParameter[] parameters = { new MySqlParameter("?Identifier", MySqlDbType.UInt16) { Value = identifier } };
            // LIMIT 1 means that when several implements share one sensor identifier, only the
            // first row the server returns is used.
            return Read("SELECT agro_agregat.* FROM agro_agregat WHERE agro_agregat.Identifier = ?Identifier LIMIT 1", parameters);
        }

        private bool Read(string sql, MySqlParameter[] parameters)
        {
            // A null parameter array selects the overload without parameters, which is the form
            // the Id constructor uses.
            MySqlDataReader reader = parameters == null ? _cnMySQL.GetDataReader(sql) : _cnMySQL.GetDataReader(sql, parameters);
            // Only the first row is read, and the properties are assigned only when a row exists.
            bool found = reader.Read();
            if (found)
            {
                Id = reader.GetInt32("Id");
                Name = TotUtilites.NDBNullReader(reader, "Name", "").ToString();
                Comment = TotUtilites.NDBNullReader(reader, "Comment", "").ToString();
                InvNumber = TotUtilites.NDBNullReader(reader, "InvNumber", "").ToString();
                // A NULL Identifier becomes 0, and a stored value outside 0..65535 makes
                // Convert.ToUInt16 throw OverflowException.
                Identifier = Convert.ToUInt16(TotUtilites.NDBNullReader(reader, "Identifier", 0));
            }
            reader.Close();
            return found;
        }
    }
}
