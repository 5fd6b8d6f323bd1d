/*
 * Deletes and reads GPS records in the datagps MySQL table, each method opening its own connection
 * from the inherited ConnectionString and applying the inherited TimeOut to its command.
 * Valid-data methods filter one unit by Mobitel_ID, an end time and extra time conditions:
 * BuildAdditionalWhere supplies SQL text for the {0} slot, and each filter binds its BeginTime and
 * EndTime under the names FirstParam and SecondParam. Invalid-data methods filter by a DataGps_ID
 * bound. The select methods stream each row as a FieldValue array. FillLanralinDataStatistics
 * writes the period bounds and last ID back into the LanralinInfo it is given.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Kernel.Model;

namespace Kernel.DAL.Providers
{
  /// <summary>
  /// Класс работы со значениями полей таблицы datagps базы данных.
  /// </summary>
  class DataGpsProvider : BaseProvider
  {
    /// <summary>
    /// Выполняет оптимизацию таблицы datagps.
    /// </summary>
    internal void OptimazeTable()
    {
      // Takes no parameters and runs outside any transaction; the table is optimized as a whole.
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      {
        string sql = "OPTIMIZE TABLE datagps";
        using (MySqlCommand command = new MySqlCommand(sql, conn))
        {
          command.CommandTimeout = TimeOut;
          command.Connection.Open();
          command.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Удаляет валидные данные по списку пакетов данных архивных файлов.
    /// </summary>
    /// <param name="arcDetailList">Список объектов с описанием пакетов данных архивных файлов</param>
    internal void DeleteValidDataByUnixtime(List<ArcDetail> arcDetailList)
    {
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      {
        conn.Open();
        // All per-range deletes share one transaction, so a failure on any ArcDetail leaves every
        // range before it undeleted.
        MySqlTransaction t = conn.BeginTransaction();
        try
        {
          string sql =
            @"DELETE FROM datagps
        WHERE (Mobitel_ID = @MobitelId) AND
          (UnixTime BETWEEN UNIX_TIMESTAMP(@BeginTime) AND UNIX_TIMESTAMP(@EndTime)) AND
          (Valid = 1)";
          using (MySqlCommand command = new MySqlCommand(sql, conn))
          {
            command.CommandTimeout = TimeOut;
            command.Transaction = t;
            // Parameters are declared once with explicit types and only their values change inside
            // the loop, so one command object serves every ArcDetail.
            command.Parameters.Add("@MobitelId", MySqlDbType.Int32);
            command.Parameters.Add("@BeginTime", MySqlDbType.DateTime);
            command.Parameters.Add("@EndTime", MySqlDbType.DateTime);
            // BETWEEN includes both ends: for BeginTime 10:00 and EndTime 11:00, valid records
            // stamped exactly 10:00:00 or 11:00:00 are deleted. An empty list runs no DELETE and
            // commits an empty transaction.
            foreach (ArcDetail arcDetail in arcDetailList)
            {
              command.Parameters["@MobitelId"].Value = arcDetail.MobitelId;
              command.Parameters["@BeginTime"].Value = arcDetail.BeginTime;
              command.Parameters["@EndTime"].Value = arcDetail.EndTime;
              command.ExecuteNonQuery();
            }
          }
          // Commit is reached only after every range has been deleted without an exception.
          t.Commit();
        }
        catch (Exception err)
        {
          // Rollback undoes the deletes already made in this call before the exception is passed
          // on to the caller.
          t.Rollback();
          throw err;
        }
      }
    }

    /// <summary>
    /// Удаляет все данные до указанной даты.
    /// </summary>
    /// <param name="dtEnd">Дата</param>
    internal void DeleteAllDataBeforeDate(DateTime dtEnd)
    {
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      {
        // No Mobitel_ID or Valid condition, so every unit's rows, valid or not, at or before dtEnd
        // are removed.
        string sql =
          @"DELETE FROM datagps
        WHERE (UnixTime <= UNIX_TIMESTAMP(@EndDate))";
        using (MySqlCommand command = new MySqlCommand(sql, conn))
        {
          command.CommandTimeout = TimeOut;
          command.Parameters.AddWithValue("@EndDate", dtEnd);
          conn.Open();
          command.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Удаляет невалидные данные.
    /// </summary>
    /// <param name="dataGpsID">Идентификатор пакета данных</param>
    internal void DeleteInvalidData(int dataGpsID)
    {
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      {
        // Same condition as SelectInvalidData, so the rows that method reads are the rows this one
        // deletes. For dataGpsID 1000 only rows with DataGps_ID up to 999 are considered. The
        // FROM_UNIXTIME test catches UnixTime values it cannot convert to a date.
        string sql =
          @"DELETE FROM datagps
        WHERE (DataGps_ID < @DataGpsID) AND
          ((Valid = 0) OR (UnixTime <= 0) OR (FROM_UNIXTIME(UnixTime) IS NULL))";
        using (MySqlCommand command = new MySqlCommand(sql, conn))
        {
          command.CommandTimeout = TimeOut;
          command.Parameters.AddWithValue("@DataGpsID", dataGpsID);
          conn.Open();
          command.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Удаляет записи с координатами до указанной даты.
    /// </summary>
    /// <param name="ttList">Список объектов с параметрами телетрека</param>
    internal void DeleteValidData(List<LanralinInfo> ttList)
    {
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      {
        conn.Open();
        // Each unit in ttList gets its own command, but all of them run in this one transaction,
        // so one failure rolls back the deletes for every unit.
        MySqlTransaction t = conn.BeginTransaction();
        try
        {
          foreach (LanralinInfo ttInfo in ttList)
          {
            // The WHERE clause matches SelectValidData, so the rows deleted here for a unit are
            // the rows that method returns for the same LanralinInfo.
            using (MySqlCommand command = new MySqlCommand(string.Format(
              @"DELETE FROM datagps
         WHERE (Mobitel_ID = @MobitelId) AND (UnixTime > 0) AND
          (FROM_UNIXTIME(UnixTime) IS NOT NULL) AND
          (UnixTime <= UNIX_TIMESTAMP(@EndTime)) {0} AND (Valid = 1)",
              BuildAdditionalWhere(ttInfo.AdditionalTimeFilters)), conn))
            {
              command.CommandTimeout = TimeOut;
              command.Transaction = t;
              command.Parameters.AddWithValue("@MobitelId", ttInfo.MobitelId);
              command.Parameters.AddWithValue("@EndTime", ttInfo.EndTime);
              // Every filter adds two parameters to the command. If there are no filters, only
              // @MobitelId and @EndTime are bound.
              foreach (AdditionalTimeFilter additionalTimeFilter in ttInfo.AdditionalTimeFilters)
              {
                command.Parameters.AddWithValue(additionalTimeFilter.FirstParam, additionalTimeFilter.BeginTime);
                command.Parameters.AddWithValue(additionalTimeFilter.SecondParam, additionalTimeFilter.EndTime);
              }
              command.ExecuteNonQuery();
            }
          }
          t.Commit();
        }
        catch (Exception err)
        {
          t.Rollback();
          throw err;
        }
      }
    }

    /// <summary>
    /// Возвращает данные полей таблицы datagps, удовлетворяющих условию выборки.
    /// </summary>
    /// <param name="ttInfo">Объект с параметрами телетрека</param>
    /// <returns>Свойства полей пакетов данных</returns>
    internal IEnumerable<FieldValue[]> SelectValidData(LanralinInfo ttInfo)
    {
      // The method is an iterator: the connection opens on the first MoveNext and closes when
      // enumeration ends or the enumerator is disposed, so the caller must finish or dispose the
      // loop to free it.
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      using (MySqlCommand command = new MySqlCommand(string.Format(
        @"SELECT * FROM datagps
        WHERE (Mobitel_ID = @MobitelId) AND
         (UnixTime > 0) AND (FROM_UNIXTIME(UnixTime) IS NOT NULL) AND
         (UnixTime <= UNIX_TIMESTAMP(@EndTime)) {0} AND (Valid = 1)",
        BuildAdditionalWhere(ttInfo.AdditionalTimeFilters)), conn))
      {
        command.CommandTimeout = TimeOut;
        command.Parameters.AddWithValue("@MobitelId", ttInfo.MobitelId);
        command.Parameters.AddWithValue("@EndTime", ttInfo.EndTime);
        foreach (AdditionalTimeFilter additionalTimeFilter in ttInfo.AdditionalTimeFilters)
        {
          command.Parameters.AddWithValue(additionalTimeFilter.FirstParam, additionalTimeFilter.BeginTime);
          command.Parameters.AddWithValue(additionalTimeFilter.SecondParam, additionalTimeFilter.EndTime);
        }

        conn.Open();
        // Rows are read one at a time, so the whole result is never held in memory. The connection
        // stays open while the caller handles each yielded row.
        using (MySqlDataReader reader = command.ExecuteReader())
          while (reader.Read())
          {
            // A new array is built for each row, so the caller may keep earlier rows after later
            // ones are read.
            var rv = new FieldValue[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
              rv[i] = new FieldValue(reader.GetValue(i), reader.GetName(i), reader.GetFieldType(i));

            yield return rv;
          }
      }
    }

    /// <summary>
    /// Возвращает данные полей таблицы datagps, невалидные по идентификатору dataGpsID.
    /// </summary>
    /// <param name="dataGpsID">Идентификатор пакета данных</param>
    /// <returns>Свойства полей пакетов данных</returns>
    internal IEnumerable<FieldValue[]> SelectInvalidData(int dataGpsID)
    {
      // Sorting by Mobitel_ID and then DataGps_ID yields each unit's invalid records together, in
      // ID order.
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      using (MySqlCommand command = new MySqlCommand(
        @"SELECT * FROM datagps
        WHERE (DataGps_ID < @DataGpsID) AND
      	  ((Valid = 0) OR (UnixTime <= 0) OR (FROM_UNIXTIME(UnixTime) IS NULL))
        ORDER BY Mobitel_ID, DataGps_ID", conn))
      {
        command.CommandTimeout = TimeOut;
        command.Parameters.AddWithValue("@DataGpsID", dataGpsID);

        conn.Open();
        using (MySqlDataReader reader = command.ExecuteReader())
          while (reader.Read())
          {
            var rv = new FieldValue[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
              rv[i] = new FieldValue(reader.GetValue(i), reader.GetName(i), reader.GetFieldType(i));

            yield return rv;
          }
      }
    }

    /// <summary>
    /// Заполняет объект с параметрами телетрека данными статистики начала и окончания
    /// анализируемого периода.
    /// </summary>
    /// <param name="ttInfo">Объект с параметрами телетрека</param>
    /// <param name="endTime">Дата и время окончания анализируемого периода</param>
    internal void FillLanralinDataStatistics(LanralinInfo ttInfo, DateTime endTime)
    {
      using (MySqlConnection conn = new MySqlConnection(ConnectionString))
      {
        // Uses a strict < against endTime, unlike the <= in SelectValidData and DeleteValidData.
        // For example, a record whose UnixTime equals UNIX_TIMESTAMP(endTime) counts there but is
        // left out of these statistics.
        using (MySqlCommand command = new MySqlCommand(string.Format(
          @"SELECT FROM_UNIXTIME(MIN(UnixTime)) AS BeginDateTime,
          FROM_UNIXTIME(MAX(UnixTime)) AS EndDateTime,
          MAX(DataGps_ID) AS EndDataGpsID
        FROM datagps
        WHERE (Mobitel_ID = @MobitelId) AND
          (UnixTime > 0) AND (FROM_UNIXTIME(UnixTime) IS NOT NULL) AND
          (UnixTime < UNIX_TIMESTAMP(@EndTime)) {0} AND (Valid = 1)",
          BuildAdditionalWhere(ttInfo.AdditionalTimeFilters)), conn))
        {
          command.CommandTimeout = TimeOut;
          command.Parameters.AddWithValue("@MobitelId", ttInfo.MobitelId);
          command.Parameters.AddWithValue("@EndTime", endTime);
          foreach (AdditionalTimeFilter additionalTimeFilter in ttInfo.AdditionalTimeFilters)
          {
            command.Parameters.AddWithValue(additionalTimeFilter.FirstParam, additionalTimeFilter.BeginTime);
            command.Parameters.AddWithValue(additionalTimeFilter.SecondParam, additionalTimeFilter.EndTime);
          }

          conn.Open();
          // An aggregate query without GROUP BY returns exactly one row. If no records match, MIN
          // and MAX are NULL and this loop body leaves ttInfo unchanged.
          using (MySqlDataReader reader = command.ExecuteReader())
            while (reader.Read())
            {
              // Each column is checked for NULL on its own. With no matches, a LanralinInfo from
              // the two-argument constructor keeps MinValue and -1, so its HasValidData stays
              // false.
              int y = reader.GetOrdinal("BeginDateTime");
              if (!reader.IsDBNull(y))
                ttInfo.BeginTime = reader.GetDateTime(y);
              y = reader.GetOrdinal("EndDateTime");
              if (!reader.IsDBNull(y))
                ttInfo.EndTime = reader.GetDateTime(y);
              y = reader.GetOrdinal("EndDataGpsID");
              if (!reader.IsDBNull(y))
                ttInfo.EndDataGpsId = reader.GetInt32(y);
            }
        }
      }
    }
  }
}
