using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Kernel.Cfg;
using Kernel.Model;
using Kernel.Services;

namespace Kernel.DataSet
{
    /// <summary>
    /// Содержит общие методы для работы с нетипизированным датасетом c архивами. 
    /// Singleton
    /// </summary>
    public class DSManager
    {
        const String ARC_TABLE_FILE_NAME = "archives.xml";
        const String ARC_DAT_FILE_NAME = "arc.dat";
        const string PSW = "<ARCHIVE_PASSWORD>";
        static ShareDataSet _dsInst = null;

        /// <summary>
        /// The instance is built when the class is first used, so a missing or unreadable arc.dat
        /// throws a type initialization error at that point.
        /// </summary>
        public static readonly DSManager DSManagerInst = new DSManager();

        /// <summary>
        /// Singleton constructor
        /// </summary>
        private DSManager()
        {
            _dsInst = new ShareDataSet();
            LoadArchiveTable();
        }

        

        /// <summary>
        /// Таблица Архивов
        /// </summary>
        public DataTable ArchivesTable
        {
            get { return _dsInst.Archives; }
        }

        /// <summary>
        /// Название колонки фактическое завершение расшифровки архива
        /// </summary>
        public String FinishDateTimeColName
        {
            get { return (_dsInst.Archives.FinishDateTimeColumn.ColumnName); }
        }

        /// <summary>
        /// Перечитать таблицу архивов
        /// </summary>
        public void Refresh()
        {
            // Detail rows are cleared before archive rows, so no detail row is left pointing at a
            // cleared archive.
            _dsInst.ArcDetail.Clear();
            _dsInst.Archives.Clear();

            // Reload reads archives.xml: the Archives rows with their nested ArcDetail rows.
            LoadArchiveTable();
        }//Refresh

        #region Загрузка таблиц из файлов
        /// <summary>
        /// Прочитать таблицу архивов
        /// </summary>
        private void LoadArchiveTable()
        {
            IsDatFileExists();
            String mess;
              
            // The register is kept only inside the password-protected arc.dat; it is extracted
            // here to the working directory so archives.xml can be read next. An extraction
            // failure aborts loading with the service's message.
            if(!ZipService.RestoreArchive(ARC_DAT_FILE_NAME, Environment.CurrentDirectory, PSW, out mess))
                throw new Exception(mess);


            //прочитаем файл в таблицу
            if (File.Exists(ARC_TABLE_FILE_NAME))
                _dsInst.Archives.ReadXml(ARC_TABLE_FILE_NAME);
            else
                throw new Exception(String.Format("Не найден файл {0} необходимый для работы", ARC_TABLE_FILE_NAME));

            // Lost is recomputed on every load from the files actually in ArchivePath, so the
            // saved value is never trusted: 0 when the archive file is present, 1 when it is not.
            CheckArchiveExisting();
           
        }//LoadArchiveTable
     
        /// <summary>
        /// Проверить существует ли файл архива на диске.
        /// Если не существует установить признак что таблицы об архиве не существует
        /// </summary>
        private void CheckArchiveExisting()
        {
            foreach (ShareDataSet.ArchivesRow row in _dsInst.Archives)
            {
                row.BeginEdit();
                row[_dsInst.Archives.LostColumn] = File.Exists(Path.Combine(SettingsMngr.Settings.ArchivePath, row.Name)) ? 0 : 1;
                row.EndEdit();
            }//foreach
        }//CheckArchiveExisting

        /// <summary>
        /// Тестирование существования файла arc.dat
        /// </summary>
        private void IsDatFileExists()
        {
            //Проверить существует ли файл
            if (!File.Exists(ARC_DAT_FILE_NAME))
                throw new Exception(String.Format("Не найден файл {0} необходимый для работы", ARC_DAT_FILE_NAME));
        }//IsDatFileExists

       

        #endregion

        #region Сохранение таблиц
        /// <summary>
        /// Сохранить таблицу архивов
        /// </summary>
        public void SaveArchiveTable()
        {
            // WriteXml with the hierarchy writes each archive together with its ArcDetail rows.
            _dsInst.Archives.WriteXml(ARC_TABLE_FILE_NAME, true);
            // The XML must be written first, since the backup packs that file into arc.dat.
            DoArchiveTableBackup();
        }//SaveArchiveTable

        /// <summary>
        /// Создать резервную копию файла arc.dat
        /// </summary>
        private void DoArchiveTableBackup()
        {
            //прверим существует ли файл с таблицей архивов
            if (!File.Exists(ARC_TABLE_FILE_NAME))
                return;

            String mess;
            // arc.dat is rebuilt from the current XML on every save, so the zip always holds the
            // last saved register.
            if(!ZipService.CreateArchive(new []{ARC_TABLE_FILE_NAME}, ARC_DAT_FILE_NAME, PSW, out mess))
                    throw new Exception(String.Format("CreateArchive: {0}", mess));
            
            
            //Делаем копию  arc.dat в директории для архивов
            try
            {
                //в папку со всеми архивами скопируем рабочую таблицу arc.dat
                File.Copy(ARC_DAT_FILE_NAME, Path.Combine(SettingsMngr.Settings.ArchivePath, ARC_DAT_FILE_NAME), true);
            }//try
            catch (Exception)
            {
            }
        }//DoArchiveTableBackup

        #endregion

        /// <summary>
        /// Добавить информацию о создании нового файла архива
        /// </summary>
        /// <param name="arcName">название файла</param>
        /// <param name="createdDateTime">дата и время создании</param>
        /// <param name="startDateTime">дата-время начала данных</param>
        /// <param name="finishDateTime">дата-время окончани данных</param>
        public void AddArchiveRow(String arcName, DateTime createdDateTime, DateTime startDateTime, DateTime finishDateTime, List<LanralinInfo> ttInfoList)
        {
            ShareDataSet.ArchivesRow row = _dsInst.Archives.NewArchivesRow();
            row.Name = arcName;
            row.CreatedDateTime = createdDateTime;
            row.StartDateTime = startDateTime;
            row.FinishDateTime = finishDateTime;
            // A new archive is registered only after its file is written, so it starts as present.
            row.Lost = 0; //Файл архива существует

            // The row must be added to the table before its ID is read, since FillArcDetail uses
            // that ID as the Archives_ID of every detail row.
            _dsInst.Archives.AddArchivesRow(row);

            FillArcDetail(row.ID, ttInfoList);
        }//AddArchiveRow

        /// <summary>
        /// Заполнить таблицу деталей архива
        /// </summary>
        /// <param name="archiveID">архив к которому принадлежат данные</param>
        /// <param name="ttInfoList">данные об архиве mobitel и датах</param>
        private void FillArcDetail(Int32 archiveID, List<LanralinInfo> ttInfoList)
        {
            // An empty list adds the archive with no detail rows.
            foreach (LanralinInfo ttInfo in ttInfoList)
                AddArcDetailRow(archiveID, ttInfo.MobitelId, ttInfo.BeginTime, ttInfo.EndTime);
        }//FillArcDetail

        /// <summary>
        /// Добавить расшифровки архива
        /// </summary>
        /// <param name="archiveId">Id архива</param>
        /// <param name="mobitelId">Id объекта</param>
        /// <param name="startDateTime">начальная дата и время в архиве</param>
        /// <param name="finishDateTime">конечная дата и время в архиве</param>
        private void AddArcDetailRow(Int32 archiveId, Int32 mobitelId, DateTime startDateTime, DateTime finishDateTime)
        {
            ShareDataSet.ArcDetailRow row = _dsInst.ArcDetail.NewArcDetailRow();

            row.Archives_ID = archiveId;
            row.Mobitel_ID = mobitelId;
            row.StartDateTime = startDateTime;
            row.FinishDateTime = finishDateTime;
            

            _dsInst.ArcDetail.AddArcDetailRow(row);
        }//AddArcDetailRow


        /// <summary>
        /// Получить информацию о всех восстановленных данных для заданного MobitelID
        /// </summary>
        /// <returns>список информации</returns>
        public List<ArcDetail> GetRestoredArcInfo(Int32 mobitelID)
        {
            List<ArcDetail> retList = new List<ArcDetail>();
            //прочитаем таблицу архивов с признаком восстановленные данные
            foreach (ShareDataSet.ArchivesRow archRow in _dsInst.Archives.Select("Restored=1"))
                //список расшифровок в архиве
                foreach (ShareDataSet.ArcDetailRow detailRow in archRow.GetArcDetailRows())
                    if (detailRow.Mobitel_ID == mobitelID)
                    {
                        retList.Add(new ArcDetail(mobitelID, detailRow.StartDateTime, detailRow.FinishDateTime));
                        // At most one period is taken per archive for the vehicle; further detail
                        // rows of the same vehicle in that archive are skipped.
                        break;
                    }//if

            return retList;
        }//GetRestoredArcInfo

        /// <summary>
        /// Получить расшифровки в заданном архиве
        /// </summary>
        /// <param name="archiveID">id архива</param>
        /// <returns>список расшифровок</returns>
        public List<ArcDetail> GetDetailsArc(Int32 archiveID)
        {
            List<ArcDetail> retList = new List<ArcDetail>();
            String filterStr = String.Format("Archives_ID={0}", archiveID);

            foreach (ShareDataSet.ArcDetailRow detailRow in _dsInst.ArcDetail.Select(filterStr))
            {
                retList.Add(new ArcDetail(detailRow.Mobitel_ID, detailRow.StartDateTime, detailRow.FinishDateTime));
            }//foreach


            return retList;
        }//GetDetailsArc


        /// <summary>
        /// Изменить признак
        /// успешности выгрузки данных в архив
        /// </summary>
        /// <param name="id">id строки в таблице Archives</param>
        /// <param name="restoredFlag">1 - успешного завершения; 0- неуспешного</param>
        public void UpdateRestoredField(int id, short restoredFlag)
        {
            string queryStr = String.Format("ID={0}", id);

            DataRow[] rows = _dsInst.Archives.Select(queryStr);
            // An unknown ID throws instead of being ignored, so callers learn the register has no
            // such archive.
            if (rows == null || rows.Length == 0)
                throw new RowNotInTableException(String.Format("Не найдена строка в таблице {0} с заданным условием поиска {1}",
                    _dsInst.Archives.TableName, queryStr));

            // ID is expected to be unique, so only the first match is updated.
            DataRow row = rows[0];
            row.BeginEdit();
            row[_dsInst.Archives.RestoredColumn] = restoredFlag;
            row.EndEdit();
        }//UpdateRestoredField


    }//class DSManager
}//namespace Kernel.DataSet
