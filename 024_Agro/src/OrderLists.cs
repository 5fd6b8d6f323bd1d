using System.Data;
using TrackControl.General.DatabaseDriver;

namespace Agro
{
    /// <summary>
    /// Класс заполнения разного типа списков:
    /// по выбранному или по всем объектам мониторинга
    /// </summary>
    public static class OrderLists
    {
        /// <summary>
        /// Основная таблица
        /// Если idOrder == 0, то получаем все записи
        /// </summary>
        /// <param name="idOrder"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="idTeam">
        /// Выбранная команда для формирования списка записей
        /// (0 - все команды)
        /// </param>
        /// <param name="idMobitel">
        /// Выбранное ТС для формирования списка записей
        /// (0 - все ТС)
        /// </param>
        /// <returns></returns>
        public static DataTable GetListMain(int idOrder, System.DateTime start, System.DateTime end, int idTeam, int idMobitel)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                DataTable dt;

                // строка sql
                string sql = AgroQuery.OrderList.SelectAgroOrder;

                // выбираем одну запись наряда по Id
                if (idOrder > 0)
                {
                    // idOrder is appended as text. It is an int, so only digits reach the SQL.
                    sql += AgroQuery.OrderList.WhereAgroOrderId + idOrder;
                    dt = db.GetDataTable(sql);
                }
                else
                {
                    // выбираем все записи тыблицы заказов
                    sql += AgroQuery.OrderList.WhereAgroOrder;
                    if (idTeam > 0)
                        sql += AgroQuery.OrderList.EndVehicleTeamId + idTeam;

                    if (idMobitel > 0)
                        sql += AgroQuery.OrderList.AndMobitelsId + idMobitel;
                    
                    sql += AgroQuery.OrderList.OrderByAgroOrder;

                    db.NewSqlParameterArray(2);
                    db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", start);
                    db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", end);

                    dt = db.GetDataTable(sql, db.GetSqlParameterArray);

                    // The rights filter runs only on the list query and needs an Id_mobitel column
                    // in the result.
                    OrderFilterVehicles.SetFilter(ref dt);
                }

                return dt;
            }
        }

        /// <summary>
        /// Таблица контента
        /// </summary>
        /// <param name="idOrder"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="idTeam"></param>
        /// <param name="idMobitel">
        /// ТС внутри команды
        /// </param>
        /// <returns></returns>
        public static DataTable GetListContent(int idOrder,
                                 System.DateTime start,
                                 System.DateTime end, int idTeam, int idMobitel)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                DataTable dt;

                // строка sql
                string sql = AgroQuery.OrderList.SelectAgroOrderT;

                // выбираем одну запись наряда по Id
                if (idOrder > 0)
                {
                    sql += AgroQuery.OrderList.WhereAgroOrderId + idOrder;
                    dt = db.GetDataTable(sql);
                }
                else
                {
                    // выбираем все записи тыблицы заказов
                    sql += AgroQuery.OrderList.WhereAgroOrder;
                    if (idTeam > 0)
                        sql += AgroQuery.OrderList.EndVehicleTeamId + idTeam;

                    if (idMobitel > 0)
                        sql += AgroQuery.OrderList.AndAgroOrderIdMobitel + idMobitel;
                    
                    sql += AgroQuery.OrderList.OrderByAgroOrder;

                    db.NewSqlParameterArray(2);
                    db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", start);
                    db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", end);

                    dt = db.GetDataTable(sql, db.GetSqlParameterArray);
                }

                return dt;
            }
        }
        /// <summary>
        /// Таблица полей
        /// </summary>
        /// <param name="idOrder"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="idTeam"></param>
        /// <param name="idMobitel"></param>
        /// <returns></returns>
        public static DataTable GetListFields(int idOrder, System.DateTime start, System.DateTime end, int idTeam, int idMobitel)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                // строка sql
                string sqlcntOrder = "";

                // выбираем одну запись наряда по Id
                if (idOrder > 0)
                {
                    sqlcntOrder = string.Format(AgroQuery.OrderList.SelectCountCntOrderId, idOrder);
                    sqlcntOrder += AgroQuery.OrderList.WhereIdField;

                    string sql1 = string.Format(AgroQuery.OrderList.SelectZones, sqlcntOrder);

                    return db.GetDataTable(sql1);
                }

                // выбираем все записи наряда
                sqlcntOrder = AgroQuery.OrderList.SelectCountCnt;

                // подстановка команды в форматированную строку
                if (idTeam > 0)
                    sqlcntOrder = string.Format(AgroQuery.OrderList.AndVehicleTeam, sqlcntOrder, idTeam);

                // подстановка TC в форматированную строку
                if (idMobitel > 0)
                    sqlcntOrder = string.Format(AgroQuery.OrderList.AndAgroOrder, sqlcntOrder, idMobitel);

                // WhereIdField is appended last, after the optional filters, in both branches.
                sqlcntOrder += AgroQuery.OrderList.WhereIdField;

                string sql = string.Format(AgroQuery.OrderList.SelectZones, sqlcntOrder);

                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeStart", start);
                db.SetNewSqlParameter(db.ParamPrefics + "TimeEnd", end);

                return db.GetDataTable(sql, db.GetSqlParameterArray);
            }
        }
    }
}
