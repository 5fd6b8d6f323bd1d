using System;

namespace TrackControl.General
{
    /// <summary>
    /// Settings live in the parameters table as one Value string per Numpar number. Every reader
    /// inserts a row when none exists, so reading a setting can also write to the database.
    /// </summary>
    public static class Parameters
    {
      /// <summary>
        /// Be careful! Some NAMES are in use in MapsTree
        /// Ссылки из MapsTree на эти перечисления:
        /// Numpar.ComDriverType
        /// Numpar.GoogleMapUse
        /// Numpar.GoogleMapKey
        /// Numpar.LuxenaUse
        /// Numpar.LuxenaServer
        /// Numpar.LuxenaLang
        /// Numpar.OSMUse
        /// Numpar.OSMServer
        /// Numpar.OSMPort
        /// Numpar.OSMKey
        /// </summary>
      public enum Numpar
         {
         // Для деактивации неактуальной почты os ntf
         /// <summary>
         /// Время хранения неактуальной почты [Час.]
         /// </summary>
         NtfTimeForDelete = 1, // нижний левый параметр subprimask
         /// <summary>
         /// время проверки ntfservera в fields.dba в 
         /// </summary>
         NtfTimeForControl = 2,
         /// <summary>
         /// Период контроля почтовых сообщений, [c.]
         /// </summary>
         NtfTimePeriod = 3,
         /// <summary>
         /// Время проверки ntfservera
         /// </summary>
         NtfLastIdLog = 4,
         // <summary>
         // Email адрес отправителя
         // </summary>
         MailAddressFrom = 5, // нижний правый параметр subprimask

         // для Email.dll
         /// <summary>
         /// Smtp сервер
         /// </summary>
         MailSmtpAddress = 6,
         /// <summary>
         /// Порт smtp сервера
         /// </summary>
         MailSmtpPort = 7,
         /// <summary>
         /// Вход на smtp сервер
         /// </summary>
         MailSmtpLogin = 8,
         /// <summary>
         /// Пароль для входа на smtp сервер
         /// </summary>
         MailSmtpPassword = 9,
         // для общего назначения
         /// <summary>
         /// Тип com драйверов:1-базовый (dll,ocx etc) 2-net
         /// </summary>
         ComDriverType = 10,
         /// <summary>
         /// Использовать секурити для smtp сервера
         /// </summary>
         MailStartTls = 11,
         /// <summary>
         /// Признак наличия основного файла БД для анализа
         /// </summary>
         TotalIsDataAnalizOn = 12,
         /// <summary>
         /// Использовать построение графика на закладке топливо
         /// </summary>
         TotalIsGraphFuelShow = 13,
         /// <summary>
         /// ключ параметра, указывающего на необходимость  прямого получения адреса по координатам
         /// </summary>
         ReceiveAdressFromInternet = 14,

         /// <summary>
         /// ключ параметра, указывающего на необходимость  использования луксена
         /// </summary>
         LuxenaUse = 15,
         /// <summary>
         /// ключ параметра, указывающего на локализацию для луксена
         /// </summary>
         LuxenaLang = 16,
         /// <summary>
         /// ключ параметра, указывающего на адрес луксена
         /// </summary>
         LuxenaServer = 17,
         /// <summary>
         /// ключ параметра, указывающего на необходимость  использования OpenStreetMap
         /// </summary>
         OSMUse = 18,
         /// <summary>
         /// ключ параметра, указывающего на адрес OpenStreetMap
         /// </summary>
         OSMServer = 19,
         /// <summary>
         /// ключ параметра, указывающего на порт OpenStreetMap
         /// </summary>
         OSMPort = 20,
         /// <summary>
         /// ключ параметра, указывающего на язык OpenStreetMap, Google,Here, Rail, CK42
         /// </summary>
         MapsLang = 21,
         /// <summary>
         /// Минимальное время разрешенного стоянки
         /// </summary>
         MinTimeMove = 22,
         /// <summary>
         /// ключ OpenStreetMap
         /// </summary>
         OSMKey = 23,
         /// <summary>
         /// ключ параметра, указывающего на необходимость использования первичных адресов от сервера "Ralriro.Nominatim"
         /// Nominatim Release 3.0.0
         /// https://github.com/osm-search/Nominatim/releases
         /// </summary>
         RalriroNominatimUse = 24,
         /// <summary>
         /// ключ GoogleMap
         /// </summary>
         GoogleMapUse =25,
         /// <summary>
         /// ключ GoogleMap
         /// </summary>
         GoogleMapKey = 26,
             
         /// <summary>
         /// ключ параметра, указывающего на необходимость  использования OpenStreetMap
         /// для файлов слоев ГИС 
         /// </summary>
         GisFileUse = 27,
         /// <summary>
         /// ключ параметра, указывающего на адрес OpenStreetMap
         /// для файлов слоев ГИС 
         /// </summary>
         GisFileServer = 28,

         /// <summary>
         /// ключ GoogleMap Satellite
         /// </summary>
         TotalGoogleSatteliteKey = 29
      };


      /// <summary>
      /// When no row exists, this inserts one with an empty Value and returns an empty string.
      /// Later calls find that row and return whatever has been stored since.
      /// </summary>
      public static string ReadParTotal(Numpar number)
         {
         string ParValue = "";

         DatabaseDriver.DriverDb db = new DatabaseDriver.DriverDb();
         db.ConnectDb();

         string sSql = "SELECT  parameters.Value FROM  parameters  WHERE parameters.Number = " + (int)number;
         var RdReader = db.GetScalarValue(sSql);

         // A null scalar is taken to mean there is no row for this number yet.
         if (RdReader == null) // такой запись не создана
            {
            // создать запись
            string sSqlIns = "INSERT INTO parameters (Number,Value) VALUES  (" + (int)number
               + ",'" + "" + "')";
            db.ExecuteNonQueryCommand(sSqlIns);
            }
         else
            {
            ParValue = RdReader.ToString();
            }

         db.CloseDbConnection();
         
         return ParValue;
         }

      /// <summary>
      /// Парметры со значением по умолчанию
      /// </summary>
      public static string ReadParTotal(Numpar number, string sDefault)
         {
         // A null or empty default becomes "False", so this overload suits on/off flags. That
         // default is what gets stored for a new row.
         if (String.IsNullOrEmpty(sDefault))
         {
            sDefault = "False";
         }

         DatabaseDriver.DriverDb db = new DatabaseDriver.DriverDb();
         db.ConnectDb();

         string sSql = "SELECT  parameters.Value FROM  parameters  WHERE parameters.Number = " + (int)number;

         var RdReader = db.GetScalarValue(sSql);

         string ParValue;

         // The default is stored as well as returned. Whichever caller reads first fixes the
         // stored value, and later reads with a different default get that stored value.
         if (RdReader == null) // такой запись не создана
         {
            // создать запись
            string sSqlIns = "INSERT INTO parameters (Number,Value) VALUES  (" + (int)number + ",'" + EscapeSql(sDefault) + "')";
            db.ExecuteNonQueryCommand(sSqlIns);

            db.CloseDbConnection();

            ParValue = sDefault;
         }
         else
         {
            db.CloseDbConnection();
            ParValue = RdReader.ToString();
         }

         db.CloseDbConnection();

         // A stored empty value reads as "False" too, not only a missing row. After this, for
         // OSMUse only, any text other than exactly "True" or "False" (case-sensitive) is returned
         // as "False". Other numbers pass any text through.
         if (String.IsNullOrEmpty(ParValue))
         {
            ParValue = "False";
         }

         // значения true,false пока только для OSM,Google
         return ((number == Numpar.OSMUse) && ((ParValue != "True") && (ParValue != "False"))) ? "False" : ParValue;
     }

        /// <summary>
        /// Парметры со значением по умолчанию
        /// </summary>
        public static string ReadParTotalOsmKey(Numpar number, string sDefault)
        {
            // This is the same read-or-create logic but for text values, and it accepts any
            // Numpar, not only OSMKey. A null or empty default is stored and returned as an empty
            // string, never as "False".
            if (string.IsNullOrEmpty(sDefault))
            {
                sDefault = "";
            }

            DatabaseDriver.DriverDb db = new DatabaseDriver.DriverDb();
            db.ConnectDb();

            string sSql = "SELECT  parameters.Value FROM  parameters  WHERE parameters.Number = " + (int)number;

            var RdReader = db.GetScalarValue(sSql);

            string ParValue;

            if (RdReader == null) // такой запись не создана
            {
                // создать запись
                string sSqlIns = "INSERT INTO parameters (Number,Value) VALUES  (" + (int)number + ",'" + EscapeSql(sDefault) + "')";
                db.ExecuteNonQueryCommand(sSqlIns);

                db.CloseDbConnection();

                ParValue = sDefault;
            }
            else
            {
                db.CloseDbConnection();
                ParValue = RdReader.ToString();
            }

            db.CloseDbConnection();

            if (string.IsNullOrEmpty(ParValue))
            {
                ParValue = "";
            }

            return ParValue;
        }

        /// <summary>
        /// Парметры LuxenaServer со значением по умолчанию
        /// </summary>
        public static string ReadParTotalOsmServer(Numpar number, string sDefault)
        {
            // This is identical to ReadParTotalOsmKey: a missing or empty value yields an empty
            // string, and a new row gets the default. It works for any Numpar.
            if (String.IsNullOrEmpty(sDefault))
            {
                sDefault = "";
            }

            DatabaseDriver.DriverDb db = new DatabaseDriver.DriverDb();
            db.ConnectDb();

            string sSql = "SELECT  parameters.Value FROM  parameters  WHERE parameters.Number = " + (int)number;

            var RdReader = db.GetScalarValue(sSql);

            string ParValue;

            if (RdReader == null) // такой запись не создана
            {
                // создать запись
                string sSqlIns = "INSERT INTO parameters (Number,Value) VALUES  (" + (int)number + ",'" + EscapeSql(sDefault) + "')";
                db.ExecuteNonQueryCommand(sSqlIns);

                db.CloseDbConnection();

                ParValue = sDefault;
            }
            else
            {
                db.CloseDbConnection();
                ParValue = RdReader.ToString();
            }

            db.CloseDbConnection();

            if (String.IsNullOrEmpty(ParValue))
            {
                ParValue = "";
            }

            return ParValue;
        }


        /// <summary>
        /// This inserts when no row has this number and updates otherwise. An update writes the
        /// value to every row with the number. A null sValue is stored as an empty string, because
        /// concatenating null into a C# string adds nothing.
        /// </summary>
        public static void SetParTotal(Numpar number, string sValue)
      {
         DatabaseDriver.DriverDb db = new DatabaseDriver.DriverDb();
         db.ConnectDb();

         string sSql = "SELECT  parameters.Value FROM  parameters  WHERE parameters.Number = " + (int)number;

         // если записи нет, будет добавлена
         int iCountRecords = db.GetDataReaderRecordsCount(sSql);

         if (iCountRecords == 0)
            {
            // The number is written as a quoted literal here, and MySQL converts it for the Number
            // column.
            sSql = "INSERT INTO parameters (Number,Value) VALUES  ('" + (int)number + "','" + EscapeSql(sValue) + "')";
            }


         if (iCountRecords > 0)
            {
            sSql = "UPDATE parameters Set  Value = '" + EscapeSql(sValue) + "' WHERE Number = " + (int)number;
            }

         db.ExecuteNonQueryCommand(sSql);
         db.CloseDbConnection();
      }

        /// <summary>
        /// Экранирование кавычек в строковом значении для SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Single quotes are doubled so the value stays inside its quoted SQL literal, e.g.
            // it's becomes it''s. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
   }

}
