/*
 * Lets callers check whether a form of a given type is open, and provides one shared static
 * delegate that carries map drawing requests. DrawEventArgs holds the time window and the mobitel
 * number. When the four-argument constructor is used, it also holds the list of active zone ids.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General;

namespace TrackControl.General
{
    
    public static class Form_Utils
    {
        public delegate void DrawMapEvnevia(object sender, DrawEventArgs e);
        /// <summary>
        /// Being static, every caller and subscriber shares this one handler chain, and it stays
        /// null until something assigns it.
        /// </summary>
        public static DrawMapEvnevia DrawMapEventHandler;

        /// <summary>
        /// Matches against Type.ToString(), which is the namespace-qualified name, so sFormName
        /// must include the namespace. Any exception while walking OpenForms is shown to the user
        /// and reported as false.
        /// </summary>
        public static bool IsLoaded(string sFormName)
        {
            try
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().ToString() == sFormName)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message + "\n" + e.StackTrace, "Error Online Controller", MessageBoxButtons.OK);
                return false;
            }
        }

        public class DrawEventArgs : EventArgs
        {
            private DateTime _startDate;
            private DateTime _endDate;
            private int _iMobitel;
            private List<int> listActiveZones;

            /// <summary>
            /// Leaves the zone list null, so getListZones then returns null.
            /// </summary>
            public DrawEventArgs(DateTime startDate, DateTime endDate, int iMobitel)
            {
                _startDate = startDate;
                _endDate = endDate;
                _iMobitel = iMobitel;
            }

            public DrawEventArgs(DateTime startDate, DateTime endDate, int iMobitel, List<int> listZones)
            {
                _startDate = startDate;
                _endDate = endDate;
                _iMobitel = iMobitel;
                listActiveZones = listZones;
            }

            public List<int> getListZones
            {
                get { return listActiveZones; }
            }

            public DateTime StartDate
            {
                get { return _startDate; }
                set { _startDate = value; }
            }

            public DateTime EndDate
            {
                get { return _endDate; }
                set { _endDate = value; }
            }

            public int Mobitel
            {
                get { return _iMobitel; }
                set { _iMobitel = value; }
            }
        }
    }
}
