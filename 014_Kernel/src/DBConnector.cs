/*
 * Base connector for a database. The logging constructor stores the log, takes the shared data
 * manager and builds the connection string once, so subclasses can read ConnectionString later.
 */
using System;
using System.Data.Common;

namespace Kernel
{
    public partial class DBConnector: IConnector
    {
        #region Поля

        /// <summary>
        /// Класс - логгер
        /// </summary>
        protected Utils.LogFile Logger;

        protected DSManager dsManager;

        /// <summary>
        /// Строка - для подключения к базе ДС
        /// </summary>
        protected string ConnectionString;

        #endregion

        #region Конструкторы и инициализация

        public DBConnector()
        {
        }

        public DBConnector(ref Utils.LogFile Log)
            : this()
        {
            Logger = Log;

            // Получить экземпляр IDSManager
            try
            {
                // GetConnectionString runs inside this base constructor, before any subclass
                // constructor body. An override can therefore rely only on fields set here, such
                // as dsManager.
                dsManager = DSManager.DSManagerInst;
            }
            catch (System.Exception ex)
            {
                // The failure is logged and the original exception is rethrown, so no connector is
                // created without a data manager.
                Logger.Write("Менеджер данных не создан: " + ex.Message);
                throw;
            }

            ConnectionString = GetConnectionString();
        }

        #endregion
    }
}
