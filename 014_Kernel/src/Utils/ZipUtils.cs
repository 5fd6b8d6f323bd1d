using C1.C1Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Kernel.Utils
{
    /// <summary>
    /// Класс - помощник в работе с ZIP
    /// </summary>
    public static class ZipUtils
    {
        #region Константы

        // Расширение файлов архива данных
        public const string ARCHIVE_EXTENSION = ".zip";
        // Расширение файлов SQL-дампов для создания тестовых данных
        public const string DATA_DUMP_FILE_EXTENSION = ".sql";
        // Расширение файлов SQL-дампов для создания тестовых данных, для которых обнаружена ошибка при проверке корректности CRC (файлы данного типа не используются)
        public const string INVALID_DATA_DUMP_FILE_EXTENSION = ".nvld";

        // Сообщение об ошибке при неправильно CRC блока данных
        private const string ERROR_CRC = "{0} failed CRC check. \r\n";

        // Сообщение об ошибке при попытке распаковать архив, который не является архивом
        private const string ERROR_NOT_ZIP_ARCHIVE = "Файл {0} не является ZIP архивом";

        // Сообщение об ошибке при попытке распаковать файл архива за пределы директории назначения
        private const string ERROR_ENTRY_OUTSIDE_FOLDER = "Файл архива {0} указывает за пределы директории распаковки";

        #endregion

        /// <summary>
        /// Создание архива (с паролем) с именем Dest, состоящего из файлов Src. При возникновении ошибок возвращает false
        /// </summary>
        /// <param name="Src">Файлы, из которых создается архив</param>
        /// <param name="Dest">Файл - создаваемый архив</param>
        /// <param name="Password">Пароль для доступа к создаваемому архиву</param>
        /// <returns></returns>
        public static bool CreateArchive(string[] Src, string Dest, string Password,out string strException)
        {
            bool Result = true;
            strException = "";

            C1ZipFile ArchiveFile = new C1ZipFile(Dest);

            try
            {
                try
                {
                    if (Password != "")
                        ArchiveFile.Password = Password;

                    foreach (string fileName in Src)
                    {
                        // Если в архиве с таким именем уже есть файл, - удалить его прежде чем добавлять новый
                        if (ArchiveFile.Entries.Contains(fileName))
                            ArchiveFile.Entries.Remove(fileName);

                        ArchiveFile.Entries.Add(fileName);
                    }

                    // Проверить контрольную сумму на созданном архиве
                    string crcExceptions = "";
                    // On a CRC failure the archive stays on disk; only the result and the message
                    // report it.
                    if (!ChekArchive(ref ArchiveFile, out crcExceptions))
                    {
                        strException = crcExceptions;
                        Result = false;
                    }
                }
                catch (System.Exception ex)
                {
                    // The text is appended with a leading space, so the message never starts with
                    // the exception text itself.
                    strException += " " + ex.Message;
                    Result = false;
                }
            }
            finally
            {
                // Closing in finally releases the archive file on both success and failure.
                ArchiveFile.Close();
            }

            return Result;
        }
        /// <summary>
        /// An empty password means the archive is written without one.
        /// </summary>
        public static bool CreateArchive(string[] Src, string Dest, out string Exception)
        {
            return CreateArchive(Src, Dest, "", out Exception);
        }

        /// <summary>
        /// Проверить контрольную сумму у всех файлов архива. Если хоть один не соответствует - возвращается false
        /// </summary>
        /// <param name="ZipFile">Проверяемый архив</param>
        /// <returns></returns>
        public static bool ChekArchive(ref C1ZipFile ZipFile, out string strException)
        {
            bool Result = true;
            strException = "";

            // The entry list is re-read so the check covers what was just written.
            ZipFile.Refresh();

            foreach (C1ZipEntry entry in ZipFile.Entries)
            {
                if (!entry.CheckCRC32())
                {
                    // All failing entries are collected rather than stopping at the first, so two
                    // bad entries give two lines.
                    strException += string.Format(ERROR_CRC, entry.FileName);
                    Result = false;
                }
            }
            
            return Result;
        }

        /// <summary>
        /// Распаковка архива
        /// </summary>
        /// <param name="SrcArchive">Распаковываемый файл - архив</param>
        /// <param name="DestFolder">Директория, в которую будут распакованы файлы</param>
        /// <param name="Password">Пароль для доступа в архив</param>
        /// <returns></returns>
        public static bool RestoreArchive(string SrcArchive, string DestFolder, string Password, out string strException)
        {
            bool Result = true;
            strException = "";

            // Checking before opening turns a non-ZIP file into a false result with a message.
            if (!C1ZipFile.IsZipFile(SrcArchive))
            {
                Result = false;
                strException = String.Format(ERROR_NOT_ZIP_ARCHIVE, SrcArchive);
                return Result;
            }

            C1ZipFile ArchiveFile = new C1ZipFile(SrcArchive);

            try
            {
                try
                {
                    if (Password != "")
                        ArchiveFile.Password = Password;

                    if (DestFolder != "")
                        DestFolder += "\\";

                    string basePath = Path.GetFullPath(DestFolder == "" ? "." : DestFolder);
                    // The trailing separator stops "C:\out" from accepting a path under
                    // "C:\output".
                    if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        basePath += Path.DirectorySeparatorChar;
                    
                    foreach (C1ZipEntry entry in ArchiveFile.Entries)
                    {
                        // GetFullPath resolves "..", so an entry such as "..\a.txt" under base
                        // "C:\out\" becomes "C:\a.txt", fails the prefix test and is rejected.
                        string targetPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                        // One rejected entry stops the whole loop; entries extracted before it
                        // stay on disk.
                        if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            throw new System.Exception(String.Format(ERROR_ENTRY_OUTSIDE_FOLDER, entry.FileName));

                        ArchiveFile.Entries.Extract(entry.FileName, targetPath);
                    }
                }

                catch (System.Exception ex)
                {
                    strException += " " + ex.Message;
                    Result = false;
                }
            }

            finally
            {
                ArchiveFile.Close();
            }

            return Result;
        }
        /// <summary>
        /// With an empty password no password is set on the archive.
        /// </summary>
        public static bool RestoreArchive(string SrcArchive, string Dest, out string strException)
        {
            return RestoreArchive(SrcArchive, Dest, "", out strException);
        }
    }
}
