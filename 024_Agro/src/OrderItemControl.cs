using System;
using System.Collections.Generic;
using System.Data;
using TrackControl.General.DatabaseDriver;
using Agro.Utilites.Consts;

namespace Agro
{
    /// <summary>
    /// Класс для хранения интервалов
    /// активности машин (в наряде), водителей, механизаторов
    /// </summary>
    public class OrderItemControl
    {
        // идентификатор наряда
        private int _id_main;

        #region Конструктор
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id_main">Id_main заказа</param>
        public OrderItemControl(int id_main)
        {
            _id_main = id_main;
        }
        #endregion

        #region Методы
        /// <summary>
        /// Через метод класса - добавление на указанной период
        /// </summary>
        /// <param name="id_object">
        /// Объект активности
        /// </param>
        /// <param name="tco">
        /// Тип объекта активности
        /// </param>
        /// <param name="start">
        /// Начало активности
        /// </param>
        /// <param name="end">
        /// Окончание активности
        /// </param>
        /// <returns></returns>
        public int AddRecord(int id_object, TypeControlObject tco, DateTime start, DateTime end)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                // при AUTO_INCREMENT возвращаем ключ
                string stSql = string.Format(AgroQuery.OrderItemControl.InsertIntoAgroOrdertControl,
                                _id_main, id_object, (int)tco, db.ParamPrefics);

                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", start);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", end);

                return db.ExecuteReturnLastInsert(stSql, db.GetSqlParameterArray,
                        TableNames.agro_ordert_control.ToString());
            }
        }

        /// <summary>
        /// обновление записи
        /// </summary>
        /// <param name="id_object"></param>
        /// <param name="id_record"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public bool UpdateRecord(int id_object, int id_record, DateTime start, DateTime end)
        {
            try
            {
                using(DriverDb db = new DriverDb())
                {
                    db.ConnectDb();
                    string sql = string.Format(AgroQuery.OrderItemControl.UpdateAgroOrdertControl, 
                        id_object, id_record, db.ParamPrefics);

                    db.NewSqlParameterArray(2);
                    db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", start);
                    db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", end);

                    db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// список определенного типа записей
        /// </summary>
        /// <param name="tco"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<OrderItemControlRecord> GetListTypeControlBetweenDates(TypeControlObject tco, DateTime start, DateTime end)
        {
            List<OrderItemControlRecord> ret = new List<OrderItemControlRecord>();

            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                string sql = string.Format(AgroQuery.OrderItemControl.SelectAgroOrdertControl, 
                    _id_main, (int)tco, db.ParamPrefics);

                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", start);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", end);

                db.GetDataReader(sql, db.GetSqlParameterArray);

                while (db.Read())
                {
                    OrderItemControlRecord r = new OrderItemControlRecord();
                    r.Id_record = db.GetInt32("Id");
                    r.Id_object = db.GetInt32("Id_object");
                    // Type_object is read as Int16, so the column's type must stay a 16-bit
                    // integer, or the getter will fail.
                    r.TypeObject = (TypeControlObject)db.GetInt16("Type_object");
                    r.TimeStart = db.GetDateTime("TimeStart");
                    r.TimeEnd = db.GetDateTime("TimeEnd");

                    ret.Add(r);
                }

                db.CloseDataReader();
            }
            return ret;
        }
        #endregion
    }

    /// <summary>
    /// Структура данных для одной записи 
    /// </summary>
    public class OrderItemControlRecord
    {
        //время начала активности
        private DateTime _timeStart;

        /// <summary>
        /// время начала активности
        /// </summary>
        public DateTime TimeStart
        {
            get { return _timeStart; }
            set { _timeStart = value; }
        }

        //время окончания активности
        private DateTime _timeEnd;

        /// <summary>
        /// время окончания активности
        /// </summary>
        public DateTime TimeEnd
        {
            get { return _timeEnd; }
            set { _timeEnd = value; }
        }

        //Ид объекта контроля активности
        private int _id_object;

        /// <summary>
        /// Ид объекта контроля активности
        /// </summary>
        public int Id_object
        {
            get { return _id_object; }
            set { _id_object = value; }
        }

        // тип объекта контроля активности
        private TypeControlObject _typeObject;

        /// <summary>
        /// тип объекта контроля
        /// </summary>
        public TypeControlObject TypeObject
        {
            get { return _typeObject; }
            set { _typeObject = value; }
        }

        // ид записи в таблице
        private int _id_record;

        /// <summary>
        /// ид записи в таблице
        /// </summary>
        public int Id_record
        {
            get { return _id_record; }
            set { _id_record = value; }
        }
    }
}
