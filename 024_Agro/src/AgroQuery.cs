/*
 * Holds the Agro module's SQL as constants, grouped by the code that uses them. Texts with {n}
 * holes are composite format strings. Callers fill in SQL expressions such as the vehicle, field
 * or driver identity, and a parameter prefix written directly before names like DateStart, so one
 * text serves whatever prefix the database layer uses. The two order-line listings share one join
 * chain from an order line to its order, field, group, zone, work type, implement, vehicle and
 * driver.
 */
namespace Agro
{
    /// <summary>
    /// SQL модуля Агро (как TrackControlQuery): {n} - части запроса, префикс параметров - db.ParamPrefics
    /// </summary>
    public static class AgroQuery
    {
        /// <summary>
        /// Транспорт строки наряда (выражение по таблице vehicle)
        /// </summary>
        public const string SqlVehicleIdent = "CONCAT(vehicle.NumberPlate, ' ', vehicle.MakeCar, ' ', vehicle.CarModel)";

        /// <summary>
        /// Поле строки наряда (выражение по таблицам agro_field, agro_fieldgroupe)
        /// </summary>
        public const string SqlFieldIdent = "CONCAT(agro_fieldgroupe.Name, ' / ', agro_field.Name)";

        /// <summary>
        /// The INNER JOIN to agro_order drops lines without an order, while the LEFT JOINs keep
        /// lines whose field, zone, work, implement, vehicle or driver is missing, with NULL names.
        /// Group and zone are reached through the field, so both are NULL when the field is.
        /// </summary>
        private const string FromOrderRows = " FROM agro_ordert INNER JOIN agro_order ON agro_ordert.Id_main = agro_order.Id" +
            " LEFT JOIN agro_field ON agro_ordert.Id_field = agro_field.Id" +
            " LEFT JOIN agro_fieldgroupe ON agro_field.Id_main = agro_fieldgroupe.Id" +
            " LEFT JOIN zones ON agro_field.Id_zone = zones.Zone_ID" +
            " LEFT JOIN agro_work ON agro_ordert.Id_work = agro_work.Id" +
            " LEFT JOIN agro_agregat ON agro_ordert.Id_agregat = agro_agregat.Id" +
            " LEFT JOIN vehicle ON agro_order.Id_mobitel = vehicle.Mobitel_id" +
            " LEFT JOIN driver ON agro_ordert.Id_driver = driver.id";

        /// <summary>
        /// Placeholder numbers follow argument order, not text order: in SelectDriverName the
        /// driver {2} appears before the prefix {1}. Its period filter tests TimeStart only, so a
        /// line that starts inside is listed whatever its end. SelectAgroOrderT needs the whole
        /// line inside the period and has no ORDER BY, so callers can append conditions.
        /// </summary>
        public static class RepFieldsProcessingExtData
        {
            // {0} - транспорт, {1} - префикс параметров DateStart/DateEnd, {2} - водитель
            public const string SelectDriverName = "SELECT agro_ordert.Id, agro_order.Id AS Id_order, agro_order.Date," +
                " agro_fieldgroupe.Name AS GroupName, agro_field.Name AS FieldName, ROUND(zones.Square * 100, 2) AS FieldAreaGa," +
                " agro_work.Name AS WorkName, {0} AS VehicleName, {2} AS DriverName, agro_agregat.Name AS AgregatName," +
                " agro_ordert.TimeStart, agro_ordert.TimeEnd, agro_ordert.FactSquare, agro_ordert.FuelExpens," +
                " agro_ordert.FuelExpensAvg AS FuelExpGa, agro_ordert.Fuel_ExpensAvg AS FuelExpGaDUT" +
                FromOrderRows +
                " WHERE agro_ordert.TimeStart >= {1}DateStart AND agro_ordert.TimeStart <= {1}DateEnd" +
                " ORDER BY agro_fieldgroupe.Name, agro_field.Name, agro_ordert.TimeStart";

            // {0} - префикс параметров DateStart/DateEnd, {1} - зона, {2} - машина; вызывающий дописывает условия AND
            public const string SelectAgroOrderT = "SELECT agro_ordert.Id FROM agro_ordert" +
                " INNER JOIN agro_order ON agro_ordert.Id_main = agro_order.Id" +
                " WHERE agro_ordert.Id_zone = {1} AND agro_order.Id_mobitel = {2}" +
                " AND agro_ordert.TimeStart >= {0}DateStart AND agro_ordert.TimeEnd <= {0}DateEnd";
        }

        /// <summary>
        /// A driver's lines in the period, ordered by start; {2} is a field name expression such as
        /// SqlFieldIdent, and {3} the driver id. Only lines starting inside the period are listed.
        /// </summary>
        public static class RepDriversAgregatsWorksData
        {
            // {0} - транспорт, {1} - префикс параметров DateStart/DateEnd, {2} - поле, {3} - водитель
            public const string SelectDriverRecords = "SELECT agro_ordert.Id, agro_order.Date, {0} AS VehicleName," +
                " agro_agregat.Name AS AgregatName, agro_work.Name AS WorkName, {2} AS FieldName," +
                " agro_ordert.TimeStart, agro_ordert.TimeEnd, agro_ordert.FactSquare," +
                " agro_ordert.FuelExpens, agro_ordert.FuelExpensAvg, agro_ordert.Fuel_ExpensTotal, agro_ordert.Fuel_ExpensAvg" +
                FromOrderRows +
                " WHERE agro_ordert.Id_driver = {3} AND agro_ordert.TimeStart >= {1}DateStart AND agro_ordert.TimeStart <= {1}DateEnd" +
                " ORDER BY agro_ordert.TimeStart";
        }

        /// <summary>
        /// The INNER JOIN to driver leaves out lines without a driver. Hours are summed seconds
        /// over 3600: lines of 2 h 30 min and 45 min give (9000 + 2700) / 3600 = 3.25. DaysWork
        /// counts distinct start dates, so a line crossing midnight counts only on its start day.
        /// </summary>
        public static class RepDriversData
        {
            // {0} - водитель, {1} - префикс параметров DateStart/DateEnd
            public const string SelectDriversSummary = "SELECT driver.id AS Id, {0} AS DriverName," +
                " COUNT(DISTINCT DATE(agro_ordert.TimeStart)) AS DaysWork, COUNT(agro_ordert.Id) AS OrderRecords," +
                " ROUND(SUM(TIMESTAMPDIFF(SECOND, agro_ordert.TimeStart, agro_ordert.TimeEnd)) / 3600, 2) AS TimeWorksH," +
                " SUM(agro_ordert.FactSquare) AS SquareGa, SUM(agro_ordert.Distance) AS Distance, SUM(agro_ordert.FuelExpens) AS FuelExpens" +
                " FROM agro_ordert INNER JOIN driver ON agro_ordert.Id_driver = driver.id" +
                " WHERE agro_ordert.TimeStart >= {1}DateStart AND agro_ordert.TimeStart <= {1}DateEnd" +
                " GROUP BY driver.id ORDER BY DriverName";

            // {0} - префикс параметров DateStart/DateEnd
            public const string SelectDriversDays = "SELECT agro_ordert.Id_driver, DATE(agro_ordert.TimeStart) AS Date," +
                " COUNT(agro_ordert.Id) AS OrderRecords," +
                " ROUND(SUM(TIMESTAMPDIFF(SECOND, agro_ordert.TimeStart, agro_ordert.TimeEnd)) / 3600, 2) AS TimeWorksH," +
                " SUM(agro_ordert.FactSquare) AS SquareGa, SUM(agro_ordert.Distance) AS Distance, SUM(agro_ordert.FuelExpens) AS FuelExpens" +
                " FROM agro_ordert INNER JOIN driver ON agro_ordert.Id_driver = driver.id" +
                " WHERE agro_ordert.TimeStart >= {0}DateStart AND agro_ordert.TimeStart <= {0}DateEnd" +
                " GROUP BY agro_ordert.Id_driver, DATE(agro_ordert.TimeStart) ORDER BY agro_ordert.Id_driver, Date";

            /// <summary>
            /// Both parts are constants, so the driver name expression is joined in at compile
            /// time.
            /// </summary>
            public const string SelectDrivers = "SELECT driver.id AS Id, " + TrackControl.General.DAL.TrackControlQuery.SqlDriverIdent +
                " AS Name FROM driver ORDER BY Name";
        }

        /// <summary>
        /// The select returns control records overlapping the interval, touching included: a record
        /// from 10:00 to 11:00 matches an interval from 11:00 to 12:00.
        /// </summary>
        public static class OrderItemControl
        {
            // {0} - строка наряда, {1} - объект, {2} - вид объекта, {3} - префикс параметров TimeStart/TimeEnd
            public const string InsertIntoAgroOrdertControl = "INSERT INTO agro_ordert_control (Id_main, Id_object, Type_object, TimeStart, TimeEnd)" +
                " VALUES ({0}, {1}, {2}, {3}TimeStart, {3}TimeEnd)";

            // {0} - объект, {1} - запись, {2} - префикс параметров TimeStart/TimeEnd
            public const string UpdateAgroOrdertControl = "UPDATE agro_ordert_control SET Id_object = {0}, TimeStart = {2}TimeStart," +
                " TimeEnd = {2}TimeEnd WHERE Id = {1}";

            // {0} - строка наряда, {1} - вид объекта, {2} - префикс параметров TimeStart/TimeEnd (записи, пересекающие интервал)
            public const string SelectAgroOrdertControl = "SELECT Id, Id_object, Type_object, TimeStart, TimeEnd FROM agro_ordert_control" +
                " WHERE Id_main = {0} AND Type_object = {1} AND TimeStart <= {2}TimeEnd AND TimeEnd >= {2}TimeStart ORDER BY TimeStart";
        }

        /// <summary>
        /// A mark whose TimeEnd is NULL is treated as open and matches whenever it started by
        /// DateEnd.
        /// </summary>
        public static class OrderItem
        {
            // {0} - машина, {1} - префикс параметров DateStart/DateEnd (отметки работ, пересекающие сутки наряда)
            public const string SelectAgroEventsManual = "SELECT Id, Id_work, TimeStart, TimeEnd FROM agro_events_manual" +
                " WHERE Id_mobitel = {0} AND TimeStart <= {1}DateEnd AND (TimeEnd IS NULL OR TimeEnd >= {1}DateStart) ORDER BY TimeStart";
        }

        /// <summary>
        /// Only zones linked to a field: Id_zone &gt; 0 leaves out 0 and NULL references, and
        /// DISTINCT lists a zone once even when several fields use it.
        /// </summary>
        public static class TrackZonesFinder
        {
            // зоны полей
            public const string SelectDistinctZones = "SELECT DISTINCT agro_field.Id_zone AS Zone_ID FROM agro_field WHERE agro_field.Id_zone > 0";
        }

        /// <summary>
        /// Both queries sum processed area and take the highest line id for one field and vehicle;
        /// with no matching line, the single result row holds NULL in both columns. The date
        /// variant needs lines fully inside DB to DE, and the Id variant takes lines from a given
        /// line id onward that ended by DE.
        /// </summary>
        public static class OrderReports
        {
            // {0} - префикс параметров DB/DE (начало рабочих суток, момент), {1} - поле, {2} - машина
            public const string GetFieldProcAreaGaDate = "SELECT MAX(agro_ordert.Id) AS MaxOrderTid, SUM(agro_ordert.FactSquare) AS AreaSum" +
                " FROM agro_ordert INNER JOIN agro_order ON agro_ordert.Id_main = agro_order.Id" +
                " WHERE agro_ordert.Id_field = {1} AND agro_order.Id_mobitel = {2}" +
                " AND agro_ordert.TimeStart >= {0}DB AND agro_ordert.TimeEnd <= {0}DE";

            // {0} - префикс параметра DE (момент), {1} - первая строка наряда, {2} - поле, {3} - машина
            public const string GetFieldProcAreaGaId = "SELECT MAX(agro_ordert.Id) AS MaxOrderTid, SUM(agro_ordert.FactSquare) AS AreaSum" +
                " FROM agro_ordert INNER JOIN agro_order ON agro_ordert.Id_main = agro_order.Id" +
                " WHERE agro_ordert.Id >= {1} AND agro_ordert.Id_field = {2} AND agro_order.Id_mobitel = {3}" +
                " AND agro_ordert.TimeEnd <= {0}DE";
        }
    }
}
