using MySql.Data.MySqlClient;
using TrackControl.General;

namespace Route
{
    /// <summary>
    /// Установки модуля МАРШРУТЫ (таблица rt_setting, строка 1): радиус поиска населенных пунктов, м,
    /// и время антидребезга въезда в пункт, мин. Сетка RouteSet пишет значения через свойства.
    /// </summary>
    public class RouteSetItem
    {
        public int RouteRadius
        {
            get { return Get("RouteRadius", 1000); }
            set { Set("RouteRadius", value); }
        }

        public int RouteDelayForIdent
        {
            get { return Get("RouteDelayForIdent", 5); }
            set { Set("RouteDelayForIdent", value); }
        }

        private static int Get(string column, int defaultValue)
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                return cn.GetScalarValueNull<int>("SELECT " + column + " FROM rt_setting WHERE Id = 1", defaultValue);
            }
        }

        private static void Set(string column, int value)
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                MySqlParameter[] p = { new MySqlParameter("?Value", MySqlDbType.Int32) { Value = value } };
                cn.ExecuteNonQueryCommand("INSERT INTO rt_setting (Id, " + column + ") VALUES (1, ?Value) ON DUPLICATE KEY UPDATE " + column + " = ?Value", p);
            }
        }
    }
}
