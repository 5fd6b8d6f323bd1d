/*
 * Restores archived data into the database and removes previously restored data, driven by rows
 * the user selected in a grid. Restore first checks that every selected row's archive file exists
 * under the configured archive path. It then unpacks each archive into a Temp folder, runs the
 * extracted SQL script and sets the row's restored flag to 1. DeleteRestoredData checks the
 * archives too, but lets the user continue when one is missing. It then deletes the data by the
 * archive's unixtimes, sets the flag back to 0 and optimizes the table. Both dependencies come
 * from the two-argument constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Kernel.DataSet;
using Kernel.Model;
using Kernel.Services;
using Kernel.Cfg;
using Kernel.Entities;

namespace ArchiveAdmin
{
    /// <summary>
    /// Само ядро приложения
    /// </summary>
    public class ArcAdmin : IArchiveAdmin
    {
        private const string STATUS_MESSAGE_DONE = "Обработка завершена";
        
        /// <summary>
        /// The {0} slot receives the exception message from AuditArchives, which names the first
        /// missing archive file.
        /// </summary>
        private const string ERROR_ARCHIVE_LOST = "Внимание! Архив с данными, которые вы собираетесь \r\nудалить из базы данных, не найден! \r\nПродолжение обработки приведет к безвозвратной потери данных \r\n({0})\r\nПродолжить обработку?";

        private DSManager _dsManager;
        /// <summary>
        /// Receives status messages and progress-bar steps for each processed row.
        /// </summary>
        private IStatusBar _statusBare;

        public ArcAdmin()
        {
        }

        /// <summary>
        /// Every public method uses both fields, so this constructor must be used rather than the
        /// parameterless one.
        /// </summary>
        public ArcAdmin(DSManager dsManager, IStatusBar iSB) : this()
        {
            _dsManager = dsManager;
            _statusBare = iSB;
        }

        /// <summary>
        /// Восстановление заархивированных данных из базы данных
        /// </summary>
        /// <param name="selectedRows"></param>
        public virtual void Restore(List<DataGridViewRow> selectedRows)
        {
            // The maximum equals the row count because DoRestore advances the bar once per row.
            _statusBare.SetProgressBarMaxValue(selectedRows.Count);

            try
            {
                // Every archive is checked before any is unpacked, so a missing file stops the
                // whole batch before the database changes. The exception goes to the caller, and
                // the done message is skipped.
                AuditArchives(selectedRows, "clName"); //проверка наличия архивов
                
                DoRestore(selectedRows);
            }
            finally
            {
                _statusBare.ResetProgressBarValue();
            }

            _statusBare.WriteMessage(STATUS_MESSAGE_DONE);
        }

        /// <summary>
        /// Удаление ранее восстановленных данных из базы данных
        /// </summary>
        /// <param name="selectedRows">Выбранные строки (архив диапазон времени)</param>
        public void DeleteRestoredData(List<DataGridViewRow> selectedRows)
        {
            try
            {
                // Uses the name column of the restored-data grid; only the first missing file is
                // reported because AuditArchives stops there.
                AuditArchives(selectedRows, "clNameR");
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(string.Format(ERROR_ARCHIVE_LOST, ex.Message),
                                                "Не найден архив",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);

                // Choosing OK falls through and deletes the data even though its archive is
                // missing.
                if (result == DialogResult.Cancel) // выходим без ошибки
                {
                    return;
                }
            }

            // One extra step covers OptimizeTable; for example, three rows give a maximum of 4.
            _statusBare.SetProgressBarMaxValue(selectedRows.Count + 1);

            try
            {
                DeleteData(selectedRows);

                OptimizeTable();
            }
            finally
            {
                _statusBare.ResetProgressBarValue();
            }

            _statusBare.WriteMessage(STATUS_MESSAGE_DONE);
        }

        /// <summary>
        /// Само удаление данных
        /// </summary>
        /// <param name="selectedRows"></param>
        private void DeleteData(List<DataGridViewRow> selectedRows)
        {
            List<ArcDetail> details;

            foreach (DataGridViewRow row in selectedRows)
            {
                _statusBare.WriteMessage(string.Format("Удаление восстановленых данных из {0} с {1} по {2}",
                                                                       Convert.ToString(row.Cells["clNameR"].Value),
                                                                       Convert.ToDateTime(row.Cells["clStartDateTimeR"].Value),
                                                                       Convert.ToDateTime(row.Cells["clFinishDateTimeR"].Value)));

                _statusBare.IncProgressBarValue();
                Application.DoEvents(); // хм...

                // The archive details supply the unixtimes whose rows are deleted.
                details = _dsManager.GetDetailsArc(Convert.ToInt32(row.Cells["clIDR"].Value));

                DataGpsService.DeleteValidDataByUnixtime(details); //удаляем данные по необходимым юниксвременам
                details.Clear();

                // The flag is reset only after the deletion returns, so a failed deletion leaves
                // the row marked as restored.
                _dsManager.UpdateRestoredField(Convert.ToInt32(row.Cells["clIDR"].Value), 0);
            }
        }

        /// <summary>
        /// Сами работа по восстановлению
        /// </summary>
        /// <param name="selectedRows"></param>
        private void DoRestore(List<DataGridViewRow> selectedRows)
        {
            foreach (DataGridViewRow row in selectedRows)
            {
                string arcName = Convert.ToString(row.Cells["clName"].Value);

                string arcFullName = Path.Combine(SettingsMngr.Settings.ArchivePath, arcName);

                FileInfo finfo = new FileInfo(arcFullName);

                // This relative folder resolves against the process's current working directory.
                string outTempDir = "Temp";

                // Cuts the name at the last occurrence of its extension; for "a.zip" the extension
                // ".zip" is found at index 1, giving "a.sql".
                string scriptFileShortName = arcName.Substring(0, arcName.LastIndexOf(finfo.Extension)) + ".sql";
                string outScriptFullName = Path.Combine(outTempDir, scriptFileShortName);

                // This extracted file is not read here; it is deleted together with the script.
                string outUnixtimeFullName = Path.Combine(outTempDir, arcName.Substring(0, arcName.LastIndexOf(finfo.Extension)) + ".nvld");

                _statusBare.WriteMessage(string.Format("Восстановление архива {0} с {1} по {2}", arcName,
                                                                   Convert.ToString(row.Cells["clStartDateTime"].Value),
                                                                   Convert.ToString(row.Cells["clFinishDateTime"].Value)));

                _statusBare.IncProgressBarValue();
                Application.DoEvents(); // хм...

                // Unpacking happens outside the try, so an unpack failure skips the temp-file
                // cleanup below.
                UnPack(arcFullName, outTempDir);

                try
                {
                    try
                    {
                        ScriptService.ExecuteScriptFromFile(outScriptFullName);
                        // The restored flag is set only after the script has run without an
                        // exception.
                        _dsManager.UpdateRestoredField(Convert.ToInt32(row.Cells["clID"].Value), 1);
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format("Произошел сбой при восстановлении данных: {0}", ex.Message);

                        LogService.Write(message);

                        // Rethrowing ends the loop at the first failing archive; rows processed
                        // earlier stay restored and flagged.
                        throw new Exception(message);
                    }
                }
                finally
                {
                    // The extracted files are removed whether or not the script succeeded, so a
                    // later run unpacks afresh.
                    if (File.Exists(outScriptFullName))
                    {
                        File.Delete(outScriptFullName);
                    }

                    if (File.Exists(outUnixtimeFullName))
                    {
                        File.Delete(outUnixtimeFullName);
                    }
                }
            }
        }

        /// <summary>
        /// Advances the progress bar once, filling the extra step reserved by DeleteRestoredData.
        /// </summary>
        private void OptimizeTable()
        {
            _statusBare.WriteMessage("Оптимизация таблицы DataGps");
            _statusBare.IncProgressBarValue();
            Application.DoEvents(); // хм...

            DataGpsService.OptimazeTable();
        }

        private void UnPack(string fullArcFileName, string tmpDir)
        {
            if (!Directory.Exists(tmpDir))
            {
                Directory.CreateDirectory(tmpDir);
            }

            string errorMessage;

            // On failure the service returns false and fills errorMessage, which is logged and
            // thrown so the calling loop stops.
            if (!ZipService.RestoreArchive(fullArcFileName, tmpDir, out errorMessage))
            {
                LogService.Write(errorMessage);

                throw new Exception(errorMessage);
            }
        }

        /// <summary>
        /// Проверка наличия архивов
        /// </summary>
        /// <param name="selectedRows">Строки-выделенные архивы</param>
        private void AuditArchives(List<DataGridViewRow> selectedRows, string nameGridColumnName)
        {
            foreach (DataGridViewRow row in selectedRows)
            {
                string arcName = Convert.ToString(row.Cells[nameGridColumnName].Value);

                // Throws on the first missing file, so later rows are not checked.
                if (!IsArchiveExists(arcName))
                {
                    string message = string.Format("Файл {0} не найден", arcName);

                    LogService.Write(message);

                    throw new FileNotFoundException(message, arcName);
                }
            }
        }

        /// <summary>
        /// Определяем наличие архива
        /// </summary>
        /// <param name="archive">Имя файла</param>
        /// <returns></returns>
        private bool IsArchiveExists(string archive)
        {
            // The grid holds only the file name; the folder comes from the application settings.
            string archPath = Path.Combine(SettingsMngr.Settings.ArchivePath, archive);//Собираем полный путь к архиву

            return File.Exists(archPath);   //Возвращаем результат проверки
        }
    }
}
