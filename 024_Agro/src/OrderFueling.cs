/*
 * Reads and writes the fueling records of one order, identified by _id_main, through DriverDb.
 * Each method opens its own connection. Each edit also writes an operation entry to UserLog
 * against that order. UpdateOrderRecord combines GetTotalAddSub sums into the fuel totals of the
 * order item record for a date. The one-argument constructor serves order-level calls. The
 * three-argument one builds lightweight rows that GetRecordsLocked returns and
 * IsExistLockedValueToTime searches. Writers catch every exception and report it as -1 or false.
 * Readers let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Agro.Properties;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Agro
{
    /// <summary>
    /// Класс ввода/вывода данных о записях по топливу
    /// </summary>
    public class OrderFueling
    {
        // идентификатор наряда
        private int _id_main;
        /// <summary>
        /// Set only by AddRecord; the other methods never read it.
        /// </summary>
        private PointLatLng _point;
        // идентификатор записи
        private int _id;
        // показания датчика на дату
        private double _valueSystem;
        // начальное показание на дату
        private double _valueStart;
        // Дата кеширования точки
        private DateTime _dateFueling;
        // расположение
        private string _location;
        // комментарий
        private string _remark;
        // скорректированное показание на дату
        private double _valueDisp;

        // допустимые знаки сравнения для суммирования
        private static readonly string[] ComparisonSigns = { ">", "<", ">=", "<=", "=", "<>" };

        #region Свойства
        /// <summary>
        /// Скорректированное показание на дату
        /// </summary>
        public double ValueDisp
        {
            get { return _valueDisp; }
            set { _valueDisp = value; }
        }

        /// <summary>
        /// Дата кеширования точки
        /// </summary>
        public DateTime DateFueling
        {
            get { return _dateFueling; }
            set { _dateFueling = value; }
        }

        /// <summary>
        /// Идентификатор записи
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion

        #region Конструкторы
        /// <summary>
        /// Создание объекта для ввода новой строки
        /// </summary>
        /// <param name="id_main">
        /// id наряда
        /// </param>
        public OrderFueling(int id_main)
        {
            // Only the order id is set; every other field keeps its default until AddRecord or an
            // Update method assigns it.
            _id_main = id_main;
        }

        /// <summary>
        /// Создание объекта для записи в БД
        /// </summary>
        public OrderFueling(int Id, DateTime dateFueling, double valueDisp)
        {
            // Holds only the three values GetRecordsLocked reads back; _id_main stays at its
            // default 0 here.
            _id = Id;
            _dateFueling = dateFueling;
            _valueDisp = valueDisp;
        }

        #endregion


        #region Методы

        /// <summary>
        /// Ввод новой строки
        /// </summary>
        /// <param name="point">
        /// lat, lng для кеширования
        /// </param>
        /// <param name="dateFueling">
        /// Дата кеширования
        /// </param>
        /// <param name="valueStart">
        /// Начальное значение
        /// </param>
        /// <param name="valueSystem">
        /// Фактическое значение
        /// </param>
        /// <param name="valueDisp">
        /// Скорректированное значение
        /// </param>
        /// <param name="location">
        /// Местоположение
        /// </param>
        /// <returns></returns>
        public int AddRecord(PointLatLng point, DateTime dateFueling,
                             double valueStart, double valueSystem,
                             double valueDisp, string location)
        {
            // The fields take the new values before the database is touched, so they hold the
            // inputs even when the insert fails and -1 is returned.
            _point = point;
            _dateFueling = dateFueling;
            _valueStart = valueStart;
            _valueSystem = valueSystem;
            _valueDisp = valueDisp;
            _location = location;

            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    // при AUTO_INCREMENT возвращаем ключ
                    // добавлена запись в главный лог
                    string stSql = AgroQuery.OrderFueling.InsertIntoAgroFueling;

                    // The array is sized for exactly the eight parameters set below.
                    db.NewSqlParameterArray(8);
                    db.SetNewSqlParameter(db.ParamPrefics + "Id_main", _id_main);
                    db.SetNewSqlParameter(db.ParamPrefics + "Lat", _point.Lat);
                    db.SetNewSqlParameter(db.ParamPrefics + "Lng", _point.Lng);
                    db.SetNewSqlParameter(db.ParamPrefics + "DateFueling", _dateFueling);
                    // The three readings are stored rounded to two decimals, e.g. 12.347 becomes
                    // 12.35; the in-memory fields keep the unrounded values.
                    db.SetNewSqlParameter(db.ParamPrefics + "ValueStart", Math.Round(_valueStart, 2));
                    db.SetNewSqlParameter(db.ParamPrefics + "ValueSystem", Math.Round(_valueSystem, 2));
                    db.SetNewSqlParameter(db.ParamPrefics + "ValueDisp", Math.Round(_valueDisp, 2));
                    db.SetNewSqlParameter(db.ParamPrefics + "Location", _location);

                    // The new auto-increment key is both returned and kept in _id.
                    _id = db.ExecuteReturnLastInsert(stSql, db.GetSqlParameterArray,
                                                  TableNames.agro_fueling.ToString());
                    // A log entry is written only when the valueSystem argument is 0 and the
                    // corrected value is non-zero. For example, valueSystem 0 with valueDisp 15.5
                    // is logged. A record with a sensor value, or with a zero corrected value, is
                    // inserted without a log entry.
                    if (valueSystem == 0 && _valueDisp != 0)
                    {
                        // добавлена запись в лог заказа (общее)
                        string details = string.Format("{0}.{1}->{2}: {3}", Resources.Fuel, Resources.Adding,
                                                       Math.Round(_valueDisp, 2), _dateFueling);
                        UserLog.InsertLog(UserLogTypes.Operation, details, _id_main);
                    }
                    return _id;
                }
            }
            catch
            {
                // Any exception, from connecting, inserting or logging, gives -1; if only the log
                // insert fails, the record is already stored while -1 is returned.
                return -1;
            }
        }
        /// <summary>
        /// Очистка всех записей текущего id_main
        /// </summary>
        /// <returns></returns>
        public bool ClearRecords()
        {
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    // The order id is formatted into the query text, so the delete targets every
                    // fueling record of this order.
                    string sql = string.Format(AgroQuery.OrderFueling.DeleteFromAgroFueling, _id_main);

                    db.ExecuteNonQueryCommand(sql);
                }
                return true;
            }
            catch
            {
                // Any exception is reported as false.
                return false;
            }
        }

        /// <summary>
        /// Обновление значения LockRecord
        /// </summary>
        /// <param name="id"></param>
        /// <param name="locked"></param>
        /// <param name="dateRecord"></param>
        /// <returns></returns>
        public bool UpdateLock(int id, bool locked, DateTime dateRecord)
        {
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    // The record id goes into the query text; only the lock value is passed as a
                    // parameter.
                    string sql = string.Format(AgroQuery.OrderFueling.UpdateFromAgroFueling, id);

                    db.NewSqlParameterArray(1);
                    // The stored value is 0 when locked is true and 1 when it is false, and the
                    // log entry below writes the same number.
                    db.SetNewSqlParameter(db.ParamPrefics + "LockRecord", locked ? 0 : 1);

                    db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);

                    // добавлена запись в лог заказа (общее)
                    string details = string.Format("{0}.{1}->{2}: {3}", Resources.Fuel, Resources.SetAPPROVED,
                                                   locked ? 0 : 1, dateRecord);
                    // The log insert runs after the update on the same connection; if it throws,
                    // the update stays applied but false is returned.
                    UserLog.InsertLog(UserLogTypes.Operation, details, _id_main);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Обновление значения DispValue
        /// </summary>
        /// <param name="valueDisp"></param>
        /// <param name="id"></param>
        /// <param name="dateRecord"></param>
        /// <returns></returns>
        public bool UpdateValueDisp(int id, double valueDisp, DateTime dateRecord)
        {
            // The field changes before the update is attempted, so it holds the new value even
            // when false is returned.
            _valueDisp = valueDisp;
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    string sql = string.Format(AgroQuery.OrderFueling.UpdateAgroFueling, id);

                    db.NewSqlParameterArray(1);
                    // Unlike AddRecord, the value is stored without rounding to two decimals.
                    db.SetNewSqlParameter(db.ParamPrefics + "ValueDisp", valueDisp);
                    db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);

                    // добавлена запись в лог заказа (общее)
                    string details = string.Format("{0}.{1}->{2}: {3}", Resources.Fuel, Resources.SetDispValue,
                                                   valueDisp, dateRecord);
                    UserLog.InsertLog(UserLogTypes.Operation, details, _id_main);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Обновление примечания записи
        /// </summary>
        /// <param name="id"></param>
        /// <param name="remark"></param>
        /// <param name="dateRecord"></param>
        /// <returns></returns>
        public bool UpdateRemark(int id, string remark, DateTime dateRecord)
        {
            // The field is assigned before the update, so it holds the new remark whatever the
            // outcome.
            _remark = remark;
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    string sql = string.Format(AgroQuery.OrderFueling.UpdateAgroFuelingRem, id);

                    db.NewSqlParameterArray(1);
                    db.SetNewSqlParameter(db.ParamPrefics + "Remark", remark);
                    db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);

                    // добавлена запись в лог заказа (общее)
                    string details = string.Format("{0}.{1}->{2}: {3}", Resources.Fuel, Resources.SetRemark, remark,
                                                   dateRecord);
                    UserLog.InsertLog(UserLogTypes.Operation, details, _id_main);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Обновление даты записи
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dateRecord"></param>
        /// <returns></returns>
        public bool UpdateDateFueling(int id, DateTime dateRecord)
        {
            // The log entry below reads this field, so it records the new date.
            _dateFueling = dateRecord;
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    string sql = string.Format(AgroQuery.OrderFueling.UpdateAgroFuelingSet, id);

                    db.NewSqlParameterArray(1);
                    db.SetNewSqlParameter(db.ParamPrefics + "DateFueling", dateRecord);
                    db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);

                    // добавлена запись в лог заказа (общее)
                    string details = string.Format("{0}.{1}->{2}", Resources.Fuel, Resources.Date, _dateFueling);
                    UserLog.InsertLog(UserLogTypes.Operation, details, _id_main);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Обновление части наряда
        /// </summary>
        /// <param name="dateRecord"></param>
        /// <returns></returns>
        public bool UpdateOrderRecord(DateTime dateRecord)
        {
            try
            {
                // An id of 0 means no order item record was found for the date, and nothing is
                // recalculated.
                int idr = OrderItemRecord.GetIdByDate(_id_main, dateRecord);
                if (idr == 0) return false;

                // The using block disposes the order item record once its totals are written.
                using (OrderItemRecord OR = new OrderItemRecord(idr))
                {
                    // расход добавлен
                    OR.FuelAdd = GetTotalAddSub(OR.TimeStart, OR.TimeEnd, ">");
                    // расход списан
                    OR.FuelSub = -GetTotalAddSub(OR.TimeStart, OR.TimeEnd, "<");
                    // пересчитываем
                    OR.RecalcFuelExpensDut();
                    // фиксируем
                    OR.SetFuelDut();
                }

                // Any exception from the lookup, the sums or the record update makes this method
                // return false.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Сумма добавленного/списанного топлива
        /// </summary>
        /// <param name="timeStart"></param>
        /// <param name="timeEnd"></param>
        /// <param name="sign"></param>
        /// <returns></returns>
        public double GetTotalAddSub(DateTime timeStart, DateTime timeEnd, string sign)
        {
            // Year 1 is DateTime's default value; an unset start or end gives 0 without querying.
            if (timeStart.Year == 1 || timeEnd.Year == 1) return 0;
            // The sign is formatted straight into the SQL text, so only the six listed operators
            // pass; any other string, including null, gives 0.
            if (Array.IndexOf(ComparisonSigns, sign) < 0) return 0;

            using(DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                string sql = string.Format(AgroQuery.OrderFueling.SelectAgroFuelingSum, _id_main, sign);

                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", timeStart);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", timeEnd);

                // Exceptions are not caught here and propagate to the caller.
                return db.GetScalarValueDblNull(sql, db.GetSqlParameterArray);
            }
        }

        /// <summary>
        /// Проверка записи заблокирована
        /// </summary>
        /// <param name="ofs"></param>
        /// <param name="dateValue"></param>
        /// <param name="valueFueling"></param>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public bool IsExistLockedValueToTime(List<OrderFueling> ofs, DateTime dateValue, out double valueFueling, out int recordId)
        {
            // Both out values stay 0 when no date matches.
            valueFueling = 0;
            recordId = 0;

            // Dates must match exactly, ticks included; the first matching entry wins, and the
            // instance's own fields are not used.
            foreach (OrderFueling ofi in ofs)
            {
                if (ofi.DateFueling == dateValue)
                {
                    valueFueling = ofi.ValueDisp;
                    recordId = ofi.Id;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Обновление данных
        /// </summary>
        public List<OrderFueling> GetRecordsLocked()
        {
            // Builds one lightweight record per row that the query returns for this order, keeping
            // only Id, DateFueling and ValueDisp.
            List<OrderFueling> records = new List<OrderFueling>();

            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                string sql = string.Format(AgroQuery.OrderFueling.SelectAgroFuelingId, _id_main);

                db.GetDataReader(sql);

                while (db.Read())
                {
                    OrderFueling of = new OrderFueling(db.GetInt32("Id"),
                        db.GetDateTime("DateFueling"), db.GetDouble("ValueDisp"));
                    records.Add(of);
                }

                // The reader is closed explicitly before the connection is disposed; an exception
                // while reading skips this and leaves the rest to the using block.
                db.CloseDataReader();

                return records;
            }
        }

        /// <summary>
        /// Удаление записи
        /// </summary>
        /// <returns></returns>
        public bool DeleteRecord(int id, double dispValue, DateTime dateRecord)
        {
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    // The record is deleted by id alone. The log entry takes dispValue and
                    // dateRecord from the caller, not from the deleted row.
                    string sql = string.Format(AgroQuery.OrderFueling.DeleteAgroFuelingId, id);

                    db.ExecuteNonQueryCommand(sql);
                    
                    // добавлена запись в лог заказа (общее)
                    string details = string.Format("{0}.{1}->{2}: {3}", Resources.Fuel, Resources.RecordDelete,
                                                   dispValue, dateRecord);
                    UserLog.InsertLog(UserLogTypes.Operation, details, _id_main);
                    
                }
                // Returns true only when both the delete and its log entry succeed; any exception
                // from either step gives false.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Список всех записей
        /// </summary>
        /// <returns></returns>
        public DataTable GetRecords()
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                // Returns all fueling columns the query selects for this order, as a DataTable;
                // exceptions propagate.
                string sql = string.Format(AgroQuery.OrderFueling.SelectFromAgroFueling, _id_main);
                return db.GetDataTable(sql);
            }
        }
        #endregion
    }
}
