namespace BaseReports.Procedure
{
    /// <summary>
    /// Выбор интервалов отчета о пробеге (по месяцам, неделям, часам дня, новый алгоритм).
    /// Окна выбора интервалов в программе нет: все режимы выключены, отчет строится за весь период
    /// </summary>
    public static class FormInterval
    {
        public static bool isActivateNewAlgorythm;

        private static bool _month;
        private static bool _week;
        private static bool _time;
        private static string _timeBegin = "00:00:00";
        private static string _timeEnd = "23:59:59";

        public static bool isActiveMonth()
        {
            return _month;
        }

        public static bool isActiveWeek()
        {
            return _week;
        }

        public static bool isActiveTime()
        {
            return _time;
        }

        /// <summary>
        /// Начало интервала дня (ЧЧ:ММ:СС)
        /// </summary>
        public static string getTimePeriodBegin()
        {
            return _timeBegin;
        }

        public static string getTimePeriodEnd()
        {
            return _timeEnd;
        }
    }
}
