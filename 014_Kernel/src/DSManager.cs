/*
 * Keeps one shared dataset holding connection settings from properties.xml and the archive list
 * from archives.xml, which is restored from arc.dat with a password and packed back into it on
 * save. The single instance loads properties first and the archive table second, because marking
 * missing archive files needs ArchivePath from the properties. Callers stage per-mobitel rows with
 * AddTmpMobitelInfoRow and read their date and id bounds. AddArchiveRow then records the archive
 * and moves the staged rows into ArcDetail, and SaveArchiveTable writes the list out and refreshes
 * arc.dat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Kernel.Utils;

namespace Kernel {
    public class DSManager {
        /// <summary>
        /// Static, so every member works on the one dataset the constructor builds. It must stay
        /// declared above DSManagerInst: static initializers run in textual order, and a later "=
        /// null" would wipe the dataset the constructor had just created.
        /// </summary>
        private static ShareDataSet DSInst = null;

        private const string ERROR_DAT_FILE_NOT_FOUND = "Не найден файл arc.dat необходимый для работы";
        private const string ERROR_XML_FILE_NOT_FOUND = "Не найден файл archives.xml необходимый для работы";
        private const string ERROR_ROW_NOT_FOUND = "Не найдена строка в таблице {0} с заданным условием поиска {1}";
        private const string ERROR_TABLE_EMPTY = "В таблице {0} отсутсвуют записи (метод {1}).";

        /// <summary>
        /// Column names handed to callers for building their own filters; unlike the Mobitel_ID
        /// getters, they are fixed strings rather than read from the dataset schema.
        /// </summary>
        private const string START_DATE_TIME = "StartDateTime";
        private const string FINISH_DATE_TIME = "FinishDateTime";

        private const string PROPERTIES_FILE_NAME = "properties.xml";
        private const string ARC_TABLE_FILE_NAME = "archives.xml";
        private const string ARC_DAT_FILE_NAME = "arc.dat";

        /// <summary>
        /// Filter strings for DataTable.Select with ids substituted in, e.g. MOBITEL_WHERE with 7
        /// and 12 gives "Archives_ID=7 AND Mobitel_ID=12".
        /// </summary>
        private const string RESTORED_ARC_WHERE = "Restored=1";
        private const string MOBITEL_WHERE = "Archives_ID={0} AND Mobitel_ID={1}";
        private const string DETAILS_WHERE = "Archives_ID={0}";

        private const string PSW = "<ARCHIVE_PASSWORD>";

        /// <summary>
        /// Loading order matters: LoadArchiveTable ends in CheckArchiveExisting, which reads
        /// ArchivePath from Properties[0], so properties must already be loaded. Any exception
        /// thrown here surfaces to callers as a TypeInitializationException on first use of the
        /// class.
        /// </summary>
        private DSManager() {
            DSInst = new ShareDataSet();
            LoadProperties();
            LoadArchiveTable();
        }
        public DataTable GetDataTable(string TableName) {
            return DSInst.Tables[TableName];
        }
        public string GetArchivesTableName() { return DSInst.Archives.TableName; }
        public string GetPropertiesTableName() { return DSInst.Properties.TableName; }
        public string GetArcDetailTableName() { return DSInst.ArcDetail.TableName; }
        public string GetTmpMobitelInfoTableName() { return DSInst.TmpMobitelInfo.TableName; }

        public string GetStartDateTimeColName() { return START_DATE_TIME; }
        public string GetFinishDateTimeColName() { return FINISH_DATE_TIME; }
        public string GetMobitelIDInTmpMobitelInfoColName() { return DSInst.TmpMobitelInfo.Mobitel_IDColumn.ColumnName; }
        public string GetMobitelIDInArcDetailColName() { return DSInst.ArcDetail.Mobitel_IDColumn.ColumnName; }

        /// <summary>
        /// Drops the in-memory archive and detail rows and reloads the archive list from arc.dat;
        /// Properties and staged TmpMobitelInfo rows are left as they are.
        /// </summary>
        public void Refresh() {
            DSInst.ArcDetail.Clear();
            DSInst.Archives.Clear();
            LoadArchiveTable();
        }

        /// <summary>
        /// The existence check runs first so a missing arc.dat gives its own message rather than
        /// the restore error. After the restore, archives.xml must exist on disk, or loading stops
        /// with an exception.
        /// </summary>
        private void LoadArchiveTable() {
            IsDatFileExists();
            string ErrRsp;
            if (!ZipUtils.RestoreArchive(ARC_DAT_FILE_NAME, "", PSW, out ErrRsp)) {
                throw new Exception(ErrRsp);
            }
            if (File.Exists(ARC_TABLE_FILE_NAME)) {
                DSInst.Archives.ReadXml(ARC_TABLE_FILE_NAME);
            } else {
                throw new Exception(ERROR_XML_FILE_NOT_FOUND);
            }
            CheckArchiveExisting();
        }

        /// <summary>
        /// Sets Lost to 1 for each archive whose file is absent from ArchivePath + "\" + Name, and
        /// to 0 otherwise, so the flag reflects the disk at load time rather than the stored value.
        /// </summary>
        private void CheckArchiveExisting() {
            string ArchPath = GetArchivePath();
            string fullFileName;
            foreach (DataRow row in DSInst.Archives) {
                fullFileName = ArchPath + "\\" + row[DSInst.Archives.NameColumn];
                row.BeginEdit();
                if (!File.Exists(fullFileName)) {
                    row[DSInst.Archives.LostColumn] = 1;
                } else {
                    row[DSInst.Archives.LostColumn] = 0;
                }
                row.EndEdit();
            }
        }

        private void IsDatFileExists() {
            if (!File.Exists(ARC_DAT_FILE_NAME)) {
                throw new Exception(ERROR_DAT_FILE_NOT_FOUND);
            }
        }        
        /// <summary>
        /// Passing true writes the table together with tables linked to it by relations; arc.dat is
        /// then rebuilt from the new XML.
        /// </summary>
        public void SaveArchiveTable() {
            DSInst.Archives.WriteXml(ARC_TABLE_FILE_NAME, true);
            DoArchiveTableBackup();
        }
        /// <summary>
        /// Returns quietly if archives.xml is missing. A failed pack throws, prefixed with
        /// "CreateArchive: ".
        /// </summary>
        private void DoArchiveTableBackup() {
            if (!File.Exists(ARC_TABLE_FILE_NAME)) {
                return;
            }
            string ErrRsp;
            if (!ZipUtils.CreateArchive(new string[] { ARC_TABLE_FILE_NAME },
                ARC_DAT_FILE_NAME, PSW, out ErrRsp)) {
                throw new Exception("CreateArchive: " + ErrRsp);
            }
            try {
                // The copy into the archive folder overwrites an existing arc.dat there; any copy
                // failure is caught and ignored, so the save still counts as done.
                File.Copy(ARC_DAT_FILE_NAME, GetArchivePath() + "\\" + ARC_DAT_FILE_NAME, true);
            } catch (Exception) { } 
        }

        /// <summary>
        /// Expects the staged TmpMobitelInfo rows to be in place before it is called, since they
        /// become this archive's detail rows. Lost starts at 0, and Restored is not set here.
        /// </summary>
        public void AddArchiveRow(string Name, DateTime CreatedDateTime, DateTime StartDateTime, DateTime FinishDateTime) {
            DataRow row = DSInst.Archives.NewRow();
            row[DSInst.Archives.NameColumn] = Name;
            row[DSInst.Archives.CreatedDateTimeColumn] = CreatedDateTime;
            row[DSInst.Archives.StartDateTimeColumn] = StartDateTime;
            row[DSInst.Archives.FinishDateTimeColumn] = FinishDateTime;
            row[DSInst.Archives.LostColumn] = 0;
            DSInst.Archives.Rows.Add(row);

            // The ID is read after the row has joined the table, and that value becomes
            // Archives_ID for every detail row.
            FillArcDetail(Convert.ToInt32(row[DSInst.Archives.IDColumn]));
        }
        /// <summary>
        /// Copies Mobitel_ID and the start and finish times of each staged row into ArcDetail;
        /// FinishDataGpsID is not carried over.
        /// </summary>
        private void FillArcDetail(int ArchiveID) {
            foreach (DataRow row in DSInst.TmpMobitelInfo) {
                AddArcDetailRow(ArchiveID, row[DSInst.TmpMobitelInfo.Mobitel_IDColumn],
                    row[DSInst.TmpMobitelInfo.StartDateTimeColumn], row[DSInst.TmpMobitelInfo.FinishDateTimeColumn]);
            }
            // Clearing the staging table afterwards makes IsDataForArchiveExist return false until
            // new rows are staged.
            DSInst.TmpMobitelInfo.Rows.Clear();
        }

        private void AddArcDetailRow(object ArchivesID, object MobitelID, object StartDateTime, object FinishDateTime) {
            DataRow row = DSInst.ArcDetail.NewRow();
            row[DSInst.ArcDetail.Archives_IDColumn] = ArchivesID;
            row[DSInst.ArcDetail.Mobitel_IDColumn] = MobitelID;
            row[DSInst.ArcDetail.StartDateTimeColumn] = StartDateTime;
            row[DSInst.ArcDetail.FinishDateTimeColumn] = FinishDateTime;
            DSInst.ArcDetail.Rows.Add(row);
        }
        public void AddTmpMobitelInfoRow(int MobitelID, int FinishDataGpsID, DateTime StartDateTime, DateTime FinishDateTime) {
            DataRow row = DSInst.TmpMobitelInfo.NewRow();
            row[DSInst.TmpMobitelInfo.Mobitel_IDColumn] = MobitelID;
            row[DSInst.TmpMobitelInfo.FinishDataGpsIDColumn] = FinishDataGpsID;
            row[DSInst.TmpMobitelInfo.StartDateTimeColumn] = StartDateTime;
            row[DSInst.TmpMobitelInfo.FinishDateTimeColumn] = FinishDateTime;
            DSInst.TmpMobitelInfo.Rows.Add(row);
        }
        public bool IsDataForArchiveExist() {
            if (DSInst.TmpMobitelInfo.Rows.Count > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The guard is needed because Compute over no rows yields DBNull, and Convert.ToDateTime
        /// would fail on that with a less clear error. The same holds for the two methods below.
        /// </summary>
        public DateTime SelectArcMaxDateTime() {
            if (DSInst.TmpMobitelInfo.Rows.Count == 0) {
                throw new Exception(string.Format(ERROR_TABLE_EMPTY, DSInst.TmpMobitelInfo.TableName, "SelectArcMaxDateTime"));
            }
            return Convert.ToDateTime(DSInst.TmpMobitelInfo.Compute("Max(" + DSInst.TmpMobitelInfo.FinishDateTimeColumn.ColumnName + ")", ""));
        }
        public DateTime SelectArcMinDateTime() {
            if (DSInst.TmpMobitelInfo.Rows.Count == 0) {
                throw new Exception(string.Format(ERROR_TABLE_EMPTY, DSInst.TmpMobitelInfo.TableName, "SelectArcMinDateTime"));
            }
            return Convert.ToDateTime(DSInst.TmpMobitelInfo.Compute("Min(" + DSInst.TmpMobitelInfo.StartDateTimeColumn.ColumnName + ")", ""));
        }
        /// <summary>
        /// Returns the highest FinishDataGpsID among the staged rows, e.g. rows with 100 and 250
        /// give 250.
        /// </summary>
        public int SelectArcMaxDataGpsID() {
            if (DSInst.TmpMobitelInfo.Rows.Count == 0) {
                throw new Exception(string.Format(ERROR_TABLE_EMPTY, DSInst.TmpMobitelInfo.TableName, "SelectArcMaxDataGpsID"));
            }
            return Convert.ToInt32(DSInst.TmpMobitelInfo.Compute("Max(" + DSInst.TmpMobitelInfo.FinishDataGpsIDColumn.ColumnName + ")", ""));
        }

        /// <summary>
        /// Walks only archives with Restored=1 and collects this mobitel's ArcDetail rows from
        /// each. It returns the table's own rows, so edits to them change the dataset.
        /// </summary>
        public List<DataRow> GetRestoredArcInfo(int MobitelID) {
            List<DataRow> restoredArc = new List<DataRow>();
            string sWhere;
            foreach (DataRow row in DSInst.Archives.Select(RESTORED_ARC_WHERE)) {
                sWhere = string.Format(MOBITEL_WHERE, row[DSInst.Archives.IDColumn], MobitelID);
                foreach (DataRow detailsRow in DSInst.ArcDetail.Select(sWhere)) {
                    restoredArc.Add(detailsRow);
                }
            }
            return restoredArc;
        }
        /// <summary>
        /// Returns every ArcDetail row of one archive, or an empty list if it has none.
        /// </summary>
        public List<DataRow> GetDetailsArc(int ArchiveID) {
            List<DataRow> Details = new List<DataRow>();
            string sWhere = string.Format(DETAILS_WHERE, ArchiveID);
            foreach (DataRow row in DSInst.ArcDetail.Select(sWhere)) {
                Details.Add(row);
            }
            return Details;
        }

        /// <summary>
        /// Only the first row matching "ID=&lt;id&gt;" is changed; if no row matches, it throws
        /// RowNotInTableException with the table name and filter.
        /// </summary>
        public void UpdateRestoredField(int ID, short RestoredFlag) {
            string sWhere = "ID=" + Convert.ToString(ID);
            DataRow[] rows = DSInst.Archives.Select(sWhere);
            DataRow row = rows.Length > 0 ? rows[0] : null;
            if (row == null) {
                throw new RowNotInTableException(string.Format(ERROR_ROW_NOT_FOUND, DSInst.Archives.TableName, sWhere));
            }
            row.BeginEdit();
            row[DSInst.Archives.RestoredColumn] = RestoredFlag;
            row.EndEdit();            
        }

        /// <summary>
        /// Created once, when the class is first used; the constructor is private, so this is the
        /// only instance.
        /// </summary>
        public static readonly DSManager DSManagerInst = new DSManager();

        private void LoadProperties() {
            DSInst.Properties.ReadXml(PROPERTIES_FILE_NAME);
        }
        /// <summary>
        /// Writes the Properties table back to properties.xml, replacing the file.
        /// </summary>
        public void SaveProperties() {
            DSInst.Properties.WriteXml(PROPERTIES_FILE_NAME);
        }
        /// <summary>
        /// Case-insensitive after trimming, e.g. " mssql " gives MSSQL; any other text, including
        /// an empty value, gives MySQL.
        /// </summary>
        public DBServerType GetServerType() {
            string tmpType = Convert.ToString(DSInst.Properties[0].ServerType).Trim();
            if (tmpType.ToUpper().CompareTo(DBServerType.MSSQL.ToString().ToUpper()) == 0) {
                return DBServerType.MSSQL;
            } else {
                return DBServerType.MySQL;
            }
        }
        /// <summary>
        /// Like the other settings getters, reads the first Properties row only and trims text
        /// values.
        /// </summary>
        public string GetServerName() {
            return Convert.ToString(DSInst.Properties[0].ServerName).Trim();
        }
        public int GetServerPort() {
            return Convert.ToInt32(DSInst.Properties[0].Port);
        }
        public string GetUserName() {
            return Convert.ToString(DSInst.Properties[0].User).Trim();
        }
        public string GetPassword() {
            return Convert.ToString(DSInst.Properties[0].Password).Trim();
        }
        public string GetConnectionOptions() {
            return Convert.ToString(DSInst.Properties[0].ConnectionOptions).Trim();
        }
        public int GetDataLifeTime() {
            return Convert.ToInt32(DSInst.Properties[0].DataLifeTime);
        }
        public string GetArchivePath() {
            return Convert.ToString(DSInst.Properties[0].ArchivePath).Trim();
        }
        public string GetDataBaseName()
        {
            return Convert.ToString(DSInst.Properties[0].DataBase).Trim();
        }
    }    
}
