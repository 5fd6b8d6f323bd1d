/*
 * Carries one tracker's kilometrage report summary and its id as event data. Both are set once in
 * the constructor and exposed read-only.
 */
using System;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Итог отчета о пробеге по одному телетреку
    /// </summary>
    public class KilometrageEventArgs : EventArgs
    {
        private int _id;
        private Kilometrage.Summary _summary;

        public KilometrageEventArgs(int id, Kilometrage.Summary summary)
        {
            _id = id;
            _summary = summary;
        }

        public int Id
        {
            get { return _id; }
        }

        public Kilometrage.Summary Summary
        {
            get { return _summary; }
        }
    }
}
