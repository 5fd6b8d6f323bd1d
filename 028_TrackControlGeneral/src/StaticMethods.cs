/*
 * Static helpers for time-span and file-name formatting, save and open dialogs that return an
 * empty string on cancel, and Unix time conversion. It also offers a fine-step search for the
 * coordinate offset that reaches a fixed distance, and sorts a last-seen time into four status
 * levels.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Data;
using TrackControl.General.Properties;
using TrackControl.General.Core;

namespace TrackControl.General
{
    public static class StaticMethods
    {
        public static string TimeSpanFormattingExtensionDHM(TimeSpan ts)
        {
            // No zero padding: 1 day 2 h 5 min gives "1.2:5". Days are omitted when zero, and
            // seconds are dropped.
            return (ts.Days > 0 ? ts.Days.ToString() + "." : "") + ts.Hours.ToString() + ":" + ts.Minutes.ToString();
        }

        public static string ShowSaveFileDialog(string FileName, string Title, string Filter)
        {
            // The title is prefixed with the localized export caption, and cancelling returns an
            // empty string that callers must test for.
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.Title = Resources.ExportTo + " " + Title;
            SaveFileDialog1.FileName = FileName;
            SaveFileDialog1.Filter = Filter;
            if (SaveFileDialog1.ShowDialog() != DialogResult.OK) return "";
            return SaveFileDialog1.FileName;
        }

        public static string ShowOpenFileDialog(string Title, string Filter)
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.Title = Title;
            OpenFileDialog1.Filter = Filter;
            if (OpenFileDialog1.ShowDialog() != DialogResult.OK) return "";
            return OpenFileDialog1.FileName;
        }

        public static string SuffixDateToFileName()
        {
            // Day, hour, minute and second only, unpadded: the 5th at 09:07:03 gives 5_9_7_3.
            // Month and year are absent.
            return String.Format("{0}_{1}_{2}_{3}", DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        }

        public static void DebugPrintDataTable(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string aaa = "";
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    aaa = aaa + dt.Rows[i][j].ToString() + " ";
                }
            }
        }

        public static string GetTotalMessageCaption()
        {
            // Application.ProductVersion is read from the assembly holding the entry point.
            return String.Format("TrackControl {0}", Application.ProductVersion);
        }

        /// <summary>
        /// получить долготу в метрах для 100м
        /// </summary>
        /// <param name="Lng"></param>
        /// <param name="Lat"></param>
        /// <returns></returns>
        public static double GetMetrLng(double Lng, double Lat)
        {
            double rezLng = 0,
            dist;

            // Raises the longitude offset in 0.000001-degree steps until CalculateFromGrad reports
            // at least 0.0010. After 100 steps it stops at 0.0001 whether or not the threshold was
            // reached.
            for (int i = 0; i < 100; i++)
            {
                rezLng = rezLng + 0.000001;

                dist = СGeoDistance.CalculateFromGrad(Lat, Lng, Lat, Lng + rezLng);
                if (dist >= 0.0010)
                {
                    break;
                }
            }
            return rezLng;
        }

        /// <summary>
        /// получить широту в метрах для 100м
        /// </summary>
        /// <param name="Lng"></param>
        /// <param name="Lat"></param>
        /// <returns></returns>
        public static double GetMetrLat(double Lng, double Lat)
        {
            double rezLat = 0,
                dist;

            // Same search along latitude, with longitude held fixed.
            for (int i = 0; i < 100; i++)
            {
                rezLat = rezLat + 0.000001;

                dist = СGeoDistance.CalculateFromGrad(Lat, Lng, Lat + rezLat, Lng);
                if (dist >= 0.0010)
                {
                    break;
                }
            }
            return rezLat;
        }
        
        public static double GetMetrAvgLatLng(double Lng, double Lat)
        {
            // Mean of the latitude and longitude offsets, rounded to six decimals.
            return Math.Round(((GetMetrLat(Lng, Lat) + GetMetrLng(Lng, Lat)) / 2), 6);
        }

        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // AddSeconds accepts fractional values, and negative values for times before 1970.
            dateTime = dateTime.AddSeconds(unixTimeStamp);
            // The 1970 base has Kind Unspecified, which ToLocalTime treats as UTC, so the result
            // is the epoch-based moment shown in local time.
            return dateTime.ToLocalTime();
        }

        public static Int64 ConvertToUnixTimestamp(DateTime date)
        {

            DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // ToUniversalTime treats an Unspecified date as local, and Convert.ToInt64 rounds the
            // total seconds to the nearest whole number.
            return Convert.ToInt64((date.ToUniversalTime() - Jan1st1970).TotalSeconds);
        }

        public enum TimeStatuses
        {
            Active = 0, // менее 1 часа
            IntervalNear = 1, // от 1 до 24 часов
            IntervalFar = 2,
            Offline = 3,
        }

        public static int GetStatusColor(DateTime timeStatus)
        {
            // Thresholds are checked in order: under 1 hour gives Active, under 24 hours
            // IntervalNear, under 100 days IntervalFar, and anything else Offline. For example, 30
            // hours ago gives 2. A future time yields a negative span and therefore Active.
            if (DateTime.Now.Subtract(timeStatus).TotalHours < 1) // < 1 часа
            {
                // Active - Green
                return (int)TimeStatuses.Active;
            }
            else if (DateTime.Now.Subtract(timeStatus).TotalHours < 24) // от 1 до 24 часов
            {
                // IntervalNear - Yellow
                return (int)TimeStatuses.IntervalNear;
            }
            else if (DateTime.Now.Subtract(timeStatus).TotalDays < 100) // от 1 до 100 дней
            {
                // IntervalFar - Orange
                return (int)TimeStatuses.IntervalFar;
            }
            else
            {
                // Offline - Red
                return (int)TimeStatuses.Offline;
            }
        }
    }
}
