/*
 * Two static services. MobitelEventsChecker turns a bit mask of mobitel events into a
 * comma-separated list of resource texts. PassService keeps a password's SHA-256 hash as raw bytes
 * in a file in the startup folder. CheckPassword hashes the input and compares it byte by byte
 * with the stored bytes. ChangePassword overwrites the file only after the old password passes
 * that check.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Text;

namespace TrackControl.General.Services
{
  public static class MobitelEventsChecker
  {
    /// <summary>
    /// Keys are single-bit flags; bits without an entry, such as 64, are ignored by CheckEvents.
    /// </summary>
    private static Dictionary<ulong, string> _events;

    static MobitelEventsChecker()
    {
      _events = new Dictionary<ulong, string>();
      _events.Add(1ul, Properties.Resources.LowSpeedLimit);
      _events.Add(2ul, Properties.Resources.Timer1);
      _events.Add(4ul, Properties.Resources.Timer2);
      _events.Add(8ul, Properties.Resources.CourseShift);
      _events.Add(16ul, Properties.Resources.Distance1);
      _events.Add(32ul, Properties.Resources.Distance2);
      _events.Add(128ul, Properties.Resources.BoardPowerOn);
      _events.Add(256ul, Properties.Resources.SwitchToBattery);
      _events.Add(512ul, Properties.Resources.GsmRegistration);
      _events.Add(1024ul, Properties.Resources.GsmSignalLost);
      _events.Add(2048ul, Properties.Resources.LogFileFilledOverLimit);
      _events.Add(262144ul, Properties.Resources.SensorsBoardEvent);
      _events.Add(524288ul, Properties.Resources.AppStarted);
      _events.Add(1048576ul, Properties.Resources.AppRestart);
      _events.Add(4194304ul, Properties.Resources.CheckZoneEvent);
      _events.Add(8388608ul, Properties.Resources.HighAccelerationLimit);
    }

    /// <summary>
    /// Функция возвращает строку со списком событий из упаковки, которые были обнаружены при отработке ввода/вывода (события системы наблюдения за мобителами).
    /// </summary>
    /// <param name="data">Битовая маска событий.</param>
    public static string CheckEvents(ulong data)
    {
      StringBuilder buffer = new StringBuilder();

      // Output order follows dictionary enumeration. For example, data = 3 matches keys 1 and 2
      // and yields the LowSpeedLimit and Timer1 texts separated by ", ".
      foreach (ulong key in _events.Keys)
      {
        if ((data & key) != 0) buffer.AppendFormat("{0}, ", _events[key]);
      }

      // Removes the trailing ", ". If no bit matched, the buffer stays empty and an empty string
      // is returned.
      if (buffer.Length > 2) buffer.Length -= 2;

      return buffer.ToString();
    }
  }

  public static class PassService
  {
    private static string _path = string.Format("{0}\\RALRIRO.TrckCntrl.Sttngs.dll", Application.StartupPath);

    public static bool CheckPassword(string pass)
    {
      byte[] sysPass = fetchPassword();
      byte[] curPass = getHash(pass);

      // A truncated file gives fewer than 32 stored bytes, and this length mismatch fails the
      // check.
      if (sysPass.Length != curPass.Length) return false;

      for (int i = 0; i < sysPass.Length; i++)
      {
        if (sysPass[i] != curPass[i]) return false;
      }

      return true;
    }

    public static bool ChangePassword(string oldPass, string newPass)
    {
      if (!CheckPassword(oldPass)) return false;

      savePassword(getHash(newPass));

      return true;
    }

    private static byte[] fetchPassword()
    {
      byte[] sysPass = new byte[32];

      // When the file is missing or empty, the freshly allocated 32-byte array is returned
      // instead.
      if (File.Exists(_path))
      {
        using (Stream stream = File.Open(_path, FileMode.OpenOrCreate))
        {
          if (stream.Length > 0)
          {
            using (BinaryReader fr = new BinaryReader(stream))
            {
              sysPass = fr.ReadBytes(32);
            }
          }
        }
      }

      return sysPass;
    }

    private static void savePassword(byte[] passHash)
    {
      // File.Create truncates any existing file, so the new hash fully replaces the old one.
      using (Stream stream = File.Create(_path))
      {
        using (BinaryWriter fw = new BinaryWriter(stream))
        {
          fw.Write(passHash);
        }
      }
    }

    /// <summary>
    ///     Формирует хэш строки пароля
    /// </summary>
    /// <param name="pass">Строка в UTF-8</param>
    /// <returns>Хэш-сумма SHA256 переданной строки</returns>
    public static byte[] getHash(string pass)
    {
      byte[] hash;

      // SHA-256 always produces 32 bytes, which matches the count fetchPassword reads back.
      using (SHA256 sha256 = new SHA256Managed())
      {
        byte[] message = Encoding.UTF8.GetBytes(pass);

        hash = sha256.ComputeHash(message);
      }

      return hash;
    }
  }
}
