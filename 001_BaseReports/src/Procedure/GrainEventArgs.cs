/*
 * Carries one tracker's grain report summary and its id as event data. Both are set once in the
 * constructor and exposed read-only.
 */
using System;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Итог отчета по зерну (бункеру) одного телетрека
    /// </summary>
    public class GrainEventArgs : EventArgs
    {
        private int _id;
        private Grain.Summary _summary;

        public GrainEventArgs(int id, Grain.Summary summary)
        {
            _id = id;
            _summary = summary;
        }

        public int Id
        {
            get { return _id; }
        }

        public Grain.Summary Summary
        {
            get { return _summary; }
        }
    }
}
