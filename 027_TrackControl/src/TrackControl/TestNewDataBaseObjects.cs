using TrackControl.MySqlDal;

namespace TrackControl
{
    /// <summary>
    /// Проверка наличия в базе новых таблиц и процедур, без которых программа не работает
    /// </summary>
    public class TestNewDataBaseObjects
    {
        private readonly DbCommon _dbCommon;

        public TestNewDataBaseObjects(DbCommon dbCommon)
        {
            _dbCommon = dbCommon;
        }

        /// <returns>false - требуется патч базы данных</returns>
        public bool TestIsExistNewObjects()
        {
            return _dbCommon.TestIsExistNewObjects();
        }
    }
}
