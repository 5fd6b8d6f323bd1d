/*
 * Wraps a MySQL connection string so callers can get new connections and check that the database
 * answers and holds the tables and columns the program needs. Every query method creates, opens
 * and disposes its own connection through GetConnection, so no connection is shared between calls.
 * CheckConnection first opens a connection with the stored settings and then runs
 * TestIsExistNewObjects. That method builds a list of missing objects by querying
 * information_schema and shows the list in a message box.
 */
using System;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors;

namespace TrackControl.MySqlDal
{
  public class DbCommon
  {
    /// <summary>
    /// Set only in the constructor, which rejects null or empty values.
    /// </summary>
    private string _cs;
    
    /// <summary>
    /// Returns one row holding 1 when the table exists in the schema and no row otherwise;
    /// IsTableExist turns that into true or false.
    /// </summary>
    private const string CHECK_TABLE =
     "SELECT 1 FROM information_schema.tables WHERE TABLE_SCHEMA = @Schema AND TABLE_NAME = @Table;";

    private const string CHECK_COLUMN =
      "SELECT 1 FROM information_schema.columns WHERE TABLE_SCHEMA = @Schema AND TABLE_NAME = @Table AND COLUMN_NAME = @Column;";

    public DbCommon(string cs)
    {
      if (string.IsNullOrEmpty(cs))
      {
        throw new ArgumentException("Connection String can not be NULL or Empty.");
      }

      _cs = cs;
    }

    public string CS
    {
      get { return _cs; }
    }

    /// <summary>Имя сервера с которым мы работаем</summary>
    public string ServerName
    {
      get
      {
        // The connection is never opened here, so the values come from the connection string
        // settings.
        using (MySqlConnection conn = GetConnection())
        {
          return conn.DataSource;
        }
      }
    }

    /// <summary>Имя БД с которой мы работаем</summary>
    public string DbName
    {
      get
      {
        using (MySqlConnection conn = GetConnection())
        {
          return conn.Database;
        }
      }
    }

    /// <summary>Метод создает подключение и возвращает его</summary>
    /// <returns></returns>
    public MySqlConnection GetConnection()
    {
      // Each call returns a new, unopened connection that the caller owns and must dispose.
      return new MySqlConnection(_cs);
    }
    /// <summary>Проверяет не открывается ли подключение при заданных настройках</summary>
    /// <returns>Результат проверки</returns>
    public bool CheckConnection()
    {
      if (string.IsNullOrEmpty(_cs))
      {
        return false;
      }
      // создание объекта подключения
      MySqlConnection myConnection = new MySqlConnection(_cs);
      // Any exception, whether from Open or from the schema checks, makes the whole check return
      // false.
      try
      {
        // открытие соединения
        myConnection.Open();
        // проверка наличия новых объектов
        if (!TestIsExistNewObjects())
        {
          myConnection.Close();
          return false;
        }
        // успешное подключение
        myConnection.Close();
      }
      catch (Exception)
      {
        // ошибки соединения
        return false;
      }
      finally
      {
        myConnection.Dispose();
      }
      // успешная проверка
      return true;
    }

    /// <summary>Проверка на наличие в базе всех необходимых элементов для работы программы</summary>
    /// <returns>false - требуется патч</returns>
    public bool TestIsExistNewObjects()
    {
      // Collects one line per missing object; an empty string at the end means every check passed.
      string mess;

      #region Общие доработки

      // The setting table is checked directly, so mess starts either with its line or empty. The
      // column check that follows still runs when the table is missing and then reports the column
      // as well.
      if (!IsTableExist("setting"))
        mess = "Отсутствует  таблица setting\n";
      else mess = "";
      TestIsExistColumn("setting", "FuelingMinMaxAlgorithm", ref mess);

      #endregion

      #region Групповые датчики

      TestIsExistTable("mobitels_rotate_bands", ref mess);

      #endregion

      #region Extra для MileageReport

      TestIsExistTable("ntf_events", ref mess);
      TestIsExistTable("ntf_log", ref mess);
      TestIsExistTable("ntf_main", ref mess);
      TestIsExistTable("ntf_mobitels", ref mess);

      #endregion

      #region Доработки для паспортов объектов

      TestIsExistTable("parameters", ref mess);

      #endregion

      #region Портирование отчетов из программы Agro
      // agro_agregat_vehicle is required only in databases that already have agro_order.
      if (IsTableExist("agro_order"))
        TestIsExistTable("agro_agregat_vehicle", ref mess);
      #endregion

      // For example, if ntf_log and parameters are missing, mess holds two lines and the user sees
      // both in one dialog asking to run the database patch.
      if (mess.Length > 0)
      {
        XtraMessageBox.Show(mess, "Запустите патч базы данных!");
        return false;
      }
      // проверки пройдены успешно
      return true;
    }

    private void TestIsExistColumn(string Table, string Column, ref string Mess)
    {
      if (!IsColumnExist(Table, Column))
        Mess = string.Format("{0} Отсутствует поле {1} в таблице {2}\n", Mess, Column, Table);
    }

    private void TestIsExistTable(string Table, ref string Mess)
    {
      if (!IsTableExist(Table))
        Mess = string.Format("{0} Отсутствует таблица {1}\n", Mess, Table);
    }

    public bool IsTableExist(string tableName)
    {
      bool result = false;

      using (MySqlCommand command = new MySqlCommand())
      {
        using (MySqlConnection Connection = GetConnection())
        {
          command.CommandType = System.Data.CommandType.Text;
          command.Connection = Connection;
          command.CommandText = CHECK_TABLE;
          // The schema is the connection's configured database, read before Open.
          command.Parameters.Add("@Schema", MySqlDbType.VarChar).Value = Connection.Database;
          command.Parameters.Add("@Table", MySqlDbType.VarChar).Value = tableName;
          Connection.Open();

          // ExecuteScalar returns null when no row matches, which Convert.ToBoolean maps to false;
          // a found row yields 1, giving true.
          result = Convert.ToBoolean(command.ExecuteScalar());
        }
      }

      return result;
    }

    public bool IsColumnExist(string tableName, string columnName)
    {
      bool result = false;

      using (MySqlCommand command = new MySqlCommand())
      {
        using (MySqlConnection Connection = GetConnection())
        {
          command.CommandType = System.Data.CommandType.Text;
          command.Connection = Connection;
          command.CommandText = CHECK_COLUMN;
          command.Parameters.Add("@Schema", MySqlDbType.VarChar).Value = Connection.Database;
          command.Parameters.Add("@Table", MySqlDbType.VarChar).Value = tableName;
          command.Parameters.Add("@Column", MySqlDbType.VarChar).Value = columnName;
          Connection.Open();

          result = Convert.ToBoolean(command.ExecuteScalar());
        }

      }

      return result;
    }
  }
}
