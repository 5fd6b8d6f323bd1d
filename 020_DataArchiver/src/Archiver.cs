/*
 * Archives and purges GPS data older than a retention boundary. For each tracker it writes an SQL
 * dump of the valid rows, then a dump of the invalid rows, zips both into the archive folder,
 * deletes the old rows from the database and records the archive. The constructor fixes the
 * boundary date and the file name, so one Archiver produces one archive name. DoArchive runs these
 * steps in order on a worker thread, and deletion and bookkeeping run while the form refuses to
 * close. The dumps in Temp are replayed if bookkeeping fails, so Temp is cleared only after that
 * step ends.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Kernel.Cfg;
using Kernel.Model;
using Kernel.Services;
using Kernel.DataSet;
using System.IO;
using System.Collections.Generic;

namespace DataArchiver
{
    /// <summary>
    /// Lets the form hold the archiver by the single operation it starts on its thread.
    /// </summary>
    interface IArchiver
    {
        void DoArchive();
    }

    public class Archiver : IArchiver
    {
        private const string SEPARATOR_LINE = "------------------------------------------------------";

        /// <summary>
        /// Relative folder, resolved against the process working directory, that holds the dumps
        /// and the zip until the zip is moved; ClearTempDir empties it at the end of every pass.
        /// </summary>
        private const string TEMP_DIR = "Temp";

        private DSManager _dsManager;
        private string _archivePath;
        /// <summary>
        /// Base name shared by this run's .sql, .nvld and .zip files.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Midnight today minus DataLifeTime days; rows before it are dumped and deleted.
        /// </summary>
        private DateTime _boundaryDate;
        private IMainForm _mainForm;

        public Archiver(DSManager dsManager, IMainForm iMF)
        {
            _mainForm = iMF;
            _dsManager = dsManager;

            // DataLifeTime is cast to whole days, so a setting of 30 gives a span of 30 days.
            TimeSpan ts = 
                new TimeSpan((int)SettingsMngr.Settings.DataLifeTime, 0, 0, 0);

            // Built from the date parts so the boundary falls at midnight; with DataLifeTime 30
            // the result is midnight 30 days before today.
            _boundaryDate = 
                new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0, 0);
            _boundaryDate = _boundaryDate.Subtract(ts);

            _archivePath = SettingsMngr.Settings.ArchivePath;
            // If the archive folder cannot be created, construction fails with
            // DirectoryNotFoundException.
            CheckDirectory(_archivePath);

            // Taken once here, so the timestamp in the name is the construction time, not the time
            // the zip is written.
            _fileName = GetFileName();
        }

        /// <summary>
        /// Ensures a directory exists; on failure it reports to the form and the log, then throws
        /// DirectoryNotFoundException with the same text so the caller stops.
        /// </summary>
        private void CheckDirectory(string dir)
        {
            try
            {
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
            }
            catch (Exception ex)
            {
                string error = @"Не возможно создать директорию " + dir + @". " + "\r\n" +
                               @"Проверте правильность заполнения настроек." + "\r\n" + ex.Message;
                WriteMessage(error);

                throw new DirectoryNotFoundException(error);
            }
        }

        /// <summary>
        /// Если были записи о восстановлении архивов для конкретного телетрека, то необходимо
        /// такие записи добавить в фильтры по времени
        /// </summary>
        private void SetAdditionalTimeFilters(LanralinInfo ttInfo, int paramIndexFactor)
        {
            // Each restored range for this tracker becomes an extra time filter with parameter
            // index (paramIndexFactor + position in the list) * 2; with factor 1, the list's third
            // entry gets (1 + 2) * 2 = 6.
            List<ArcDetail> restoredDateArcs = _dsManager.GetRestoredArcInfo(ttInfo.MobitelId);
            // Each filter of the tracker takes its own pair of parameter indexes.
            foreach (ArcDetail item in restoredDateArcs)
                ttInfo.AddTimeFilter(
                    new AdditionalTimeFilter(item.BeginTime, item.EndTime, (paramIndexFactor + restoredDateArcs.IndexOf(item)) * 2));
        }

        /// <summary>
        /// Runs one whole archive pass; ArchiverServiceWorkDone, which exits the application, is
        /// reached only when no exception leaves the try block.
        /// </summary>
        public virtual void DoArchive()
        {
            WriteStartMessage();

            // Valid rows go to name.sql and invalid rows to name.nvld, and both are zipped into
            // name.zip, all inside Temp.
            string arcFileWithpostfix = _fileName + ".sql";
            string arcFileWithpostfixNotValid = _fileName + ".nvld";
            string arcFileName = _fileName + ".zip";
            string fullPathTempFile = Path.Combine(TEMP_DIR, arcFileWithpostfix);
            string fullPathTempFileNotValid = Path.Combine(TEMP_DIR, arcFileWithpostfixNotValid);
            string arcFileFullPath = Path.Combine(TEMP_DIR, arcFileName);

            // Created before dumping because StreamWriter does not create missing folders.
            CheckDirectory(TEMP_DIR);

            // If this list is empty, nothing is dumped and the pass only logs that no archive was
            // made.
            List<LanralinInfo> ttInfoList = 
                LanralinService.GetInitLanralinInfoWithValidData(_boundaryDate);

            try
            {
                if (ttInfoList.Count > 0)
                {
                    int finishDataGpsID = 0;

                    // A single file receives the valid-data script of every tracker in turn.
                    using (StreamWriter sw = new StreamWriter(fullPathTempFile))
                    {
                        // With AutoFlush on, each script reaches the disk as soon as it is
                        // written.
                        sw.AutoFlush = true;

                        // i must grow once per lanralin, after its filters are set, so each
                        // lanralin gets its own index factor.
                        int i = 0;                                      ///см. SetAdditionalTimeFilters(ttInfo, i);

                        foreach (LanralinInfo ttInfo in ttInfoList)
                        {
                            WriteMessage(
                                string.Format("Анализ и создание дампа валидных данных телетрека {0} ({1}).",
                                ttInfo.Name, ttInfo.MobitelId));

                            SetAdditionalTimeFilters(ttInfo, i);

                            //если для телетрека были вставлены кривые данные во время восстановления после предыдущего архива, 
                            //то еще раз обработать нужно пакеты для этого телетрека. Если не сделать еще одну обработку, 
                            //то в последующем они перестанут подхватываться.
                            i++;
                            // Statistics are filled only after the extra filters are attached to
                            // ttInfo, and HasValidData is read only after this call.
                            DataGpsService.FillLanralinDataStatistics(ttInfo, _boundaryDate);

                            // Trackers without valid data add nothing to the dump.
                            if (ttInfo.HasValidData)
                                ScriptService.WriteToFile(
                                    sw,
                                    DataGpsService.SelectValidData(ttInfo));
                        }
                    }

                    // If no tracker has data, no invalid dump or archive is made, and ClearTempDir
                    // removes the .sql file left in Temp.
                    if (LanralinService.AtLeastOneLanralinWithData(ttInfoList))
                    {
                        // Invalid rows are selected by ID only up to the highest ID among the
                        // lanralins with valid data.
                        finishDataGpsID = 
                            LanralinService.GetMaxDataGpsID(ttInfoList);

                        // The invalid-data dump is written after the valid one is closed, and both
                        // files must exist before zipping.
                        using (StreamWriter sw = new StreamWriter(fullPathTempFileNotValid))
                        {
                            WriteMessage("Создание дампа невалидных данных.");
                            sw.AutoFlush = true;
                            ScriptService.WriteToFile(
                                sw, 
                                DataGpsService.SelectInvalidData(finishDataGpsID));
                        }

                        string[] fileArray =
                            new string[]{ fullPathTempFile, fullPathTempFileNotValid };

                        // MakeArchive moves the zip into the archive folder, and
                        // ServiceCriticalSection reads its creation time there, so this order is
                        // required.
                        MakeArchive(fileArray, arcFileFullPath, arcFileName);
                        // Rows are deleted only after the zip sits in the archive folder, so a zip
                        // or move failure throws before anything is deleted.
                        ServiceCriticalSection(arcFileName, finishDataGpsID, fullPathTempFile,
                            fullPathTempFileNotValid, ttInfoList);
                    }
                    else
                    {
                        WriteArcDidntMake();
                    }
                }
                else
                {
                    WriteArcDidntMake();
                }
            }
            finally
            {
                // Runs on both success and failure; by this point ServiceCriticalSection, which
                // may still need the dumps for restoring, has finished.
                ClearTempDir();
            }
            _mainForm.ArchiverServiceWorkDone();
        }

        private void WriteArcDidntMake()
        {
            WriteMessage("Архив не сделан по причине отсутствия данных для архивирования.");
        }

        /// <summary>
        /// Deletes old rows and records the archive while the form refuses to close. If recording
        /// fails, both dumps are replayed to put the deleted rows back and the error is rethrown;
        /// optimization errors are only logged.
        /// </summary>
        private void ServiceCriticalSection(
            string arcName, 
            int finishDataGpsID,
            string fullPathValidDataSQLScript,
            string fullPathInvalidDataSQLScript, 
            List<LanralinInfo> ttInfoList)
        {
            _mainForm.LockForm();
            try
            {
                string arcFullPath = Path.Combine(_archivePath, arcName);

                WriteMessage("Удаление всех данных из базы до даты " + _boundaryDate);
                try
                {
                    // Rows are removed before the archive row is saved, so a failure here rethrows
                    // with nothing recorded yet.
                    DataGpsService.DeleteAllDataBeforeDate(_boundaryDate);
                }
                catch (Exception)
                {
                    throw;
                }

                try
                {
                    WriteMessage("Обновление информации о сформированных архивах.");
                    //Добавление записи о сформированном архиве в DataSetArc
                    _dsManager.AddArchiveRow(
                        arcName,
                        File.GetCreationTime(arcFullPath),
                        LanralinService.GetMinBeginTime(ttInfoList),
                        LanralinService.GetMaxEndTime(ttInfoList),
                        ttInfoList);

                    _dsManager.SaveArchiveTable();
                }
                catch (Exception ex)
                {
                    // The finally block makes the invalid-data replay run even when replaying the
                    // valid dump throws.
                    try
                    {
                        RestoreData(fullPathValidDataSQLScript);
                    }
                    finally
                    {
                        RestoreData(fullPathInvalidDataSQLScript);
                    }

                    throw ex;
                }

                // Reached only after the archive row is saved.
                Optimize();
                WriteMessage("Архив сформирован: " + arcFullPath);
            }
            finally
            {
                _mainForm.UnLockForm();
            }
        }

        /// <summary>
        /// Optimization is best effort: its errors are logged and the pass still completes.
        /// </summary>
        private void Optimize()
        {
            WriteMessage("Оптимизация таблицы DataGps");
            try
            {
                DataGpsService.OptimazeTable();
            }
            catch (Exception ex)
            {
                WriteMessage("ОШИБКА: " + ex.Message);
            }
        }

        /// <summary>
        /// Zips the files into Temp and moves the zip to the archive folder; either failure is
        /// logged and thrown, which stops the pass before any deletion.
        /// </summary>
        private void MakeArchive(string[] files, string arcFileFullPath, string arcFileName)
        {
            WriteMessage("Создание архива " + _fileName + ".zip");
            string error;
            if (!ZipService.CreateArchive(files, arcFileFullPath, out error))
            {
                WriteMessage("ОШИБКА: " + error);
                throw new Exception(error);
            }

            try
            {
                // Checked again because the folder may have been removed since construction.
                CheckDirectory(_archivePath);
                // The name carries a timestamp down to the second, and File.Move throws if a file
                // of that name already exists.
                File.Move(arcFileFullPath, Path.Combine(_archivePath, arcFileName));
            }
            catch (Exception ex)
            {
                string error2 = "MakeArchive: " + ex.Message;
                WriteMessage("ОШИБКА: " + error2);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes only files, not subfolders; a file that cannot be deleted is logged and the
        /// remaining files are still tried.
        /// </summary>
        private void ClearTempDir()
        {
            foreach (string file in Directory.GetFiles(TEMP_DIR))
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    WriteMessage("ОШИБКА: " + ex.Message);
                }
        }

        private string GetFileName()
        {
            // The result is the database name plus a 12-digit yyMMddHHmmss stamp, two digits each
            // for year, month, day, hour, minute and second.
            return SettingsMngr.Settings.DataBase + "_" + DateTime.Now.ToString("yyMMddHHmmss");
        }

        /// <summary>
        /// useConsole sends the message to the form's list and useFile sends it to the log; the
        /// one-argument overload does both.
        /// </summary>
        protected void WriteMessage(string message, bool useConsole, bool useFile)
        {
            if (useConsole)
                _mainForm.WriteMessage(message);

            if (useFile)
                LogService.Write(message);
        }

        protected void WriteMessage(string message)
        {
            WriteMessage(message, true, true);
        }

        private void WriteStartMessage()
        {
            // The opening separator goes only to the log and the closing one only to the screen,
            // so the log gets one divider per run.
            WriteMessage(SEPARATOR_LINE, false, true);
            WriteMessage(Assembly.GetExecutingAssembly().FullName);
            WriteMessage(
                "Сервер: " + SettingsMngr.Settings.ServerName + " " +
                "Порт: " + SettingsMngr.Settings.Port + " " +
                "База данных: " + SettingsMngr.Settings.DataBase);
            WriteMessage("Формирование дампа и уборка по " + _boundaryDate);
            WriteMessage(SEPARATOR_LINE, true, false);
            WriteMessage("Старт процесcа создания архива данных.");
        }

        /// <summary>
        /// Replays a dump script into the database; errors are logged and rethrown so the caller
        /// sees the failure.
        /// </summary>
        private void RestoreData(string dumpFile)
        {
            try
            {
                ScriptService.ExecuteScriptFromFile(dumpFile);
            }
            catch (Exception e)
            {
                WriteMessage("ОШИБКА: " + e.Message);
                throw;
            }
        }
    }
}
