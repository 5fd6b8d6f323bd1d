/*
 * Wraps the DotNetZip library to pack files into a ZIP archive and to unpack one into a folder,
 * optionally with a password. Failures come back as a false return with a message in strException
 * rather than as exceptions. The overloads without a password pass an empty one, which leaves the
 * archive unencrypted.
 */
using System;
using Ionic.Zip;
using System.IO;

namespace Kernel.Services
{
    public static class ZipService
    {
        public const string ARCHIVE_EXTENSION = ".zip";
        public const string DATA_DUMP_FILE_EXTENSION = ".sql";
        public const string INVALID_DATA_DUMP_FILE_EXTENSION = ".nvld";

        /// <summary>
        /// destFolder is handed to Save as the path of the archive file to write.
        /// </summary>
        public static bool CreateArchive(string[] files, string destFolder, string password, out string strException)
        {
            bool bIsOk = true;
            strException = "";
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    // ZIP64 is used only when sizes or counts require it.
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;

                    if (!string.IsNullOrEmpty(password))
                        zip.Password = password;

                    foreach (string file in files)
                    {
                        // Entries are stored at the archive root, so two inputs with the same file
                        // name from different folders map to one entry, and the later one replaces
                        // the earlier.
                        if (zip.ContainsEntry(Path.GetFileName(file)))
                            zip.UpdateFile(file, "");
                        else
                            zip.AddFile(file, "");
                    }
                    zip.Save(destFolder);
                }                
            }
            catch (Exception ex)
            {
                // The message starts with a space because it is appended to the empty initial
                // text.
                strException += " " + ex.Message;
                bIsOk = false;
            }
            return bIsOk;
        }

        public static bool CreateArchive(string[] files, string destFolder, out string strException)
        {
            return CreateArchive(files, destFolder, "", out strException);
        }

        public static bool RestoreArchive(string archive, string destFolder, string password, out string strException)
        {
            strException = "";

            // The checks run in order and stop at the first failure, each with its own message:
            // missing name, missing file, then not a ZIP.
            if (string.IsNullOrEmpty(archive))
            {
                strException = string.Format("Не задан файл архива.");
                return false;
            }

            if(!File.Exists(archive))
            {
                strException = string.Format("Файл {0} не найден", archive);
                return false;
            }

            if (!ZipFile.IsZipFile(archive))
            {
                strException = string.Format("Файл {0} не является ZIP архивом", archive);
                return false;
            }

            // Without a destination, the executing assembly's folder is used.
            if (string.IsNullOrEmpty(destFolder))
            {
                string executingFolder = System.Reflection.Assembly.GetExecutingAssembly().Location;
                destFolder = Path.GetDirectoryName(executingFolder);
            }

            bool bIsOk = true;
            try
            {
                using (ZipFile zip = ZipFile.Read(archive))
                {
                    if (!string.IsNullOrEmpty(password))
                        zip.Password = password;

                    // Files already in the destination are replaced without prompting.
                    zip.ExtractAll(destFolder, ExtractExistingFileAction.OverwriteSilently);
                }  
            }
            catch (Exception ex)
            {
                strException = ex.Message;
                bIsOk = false;
            }

            return bIsOk;
        }

        public static bool RestoreArchive(string archive, string destFolder, out string strException)
        {
            return RestoreArchive(archive, destFolder, "", out strException);
        }
    }
}
