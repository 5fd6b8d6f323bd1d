/*
 * Event arguments carrying an id, an algorithm type number and a Fuel.Summary, set once in the
 * constructor and exposed read-only.
 */
#region Using

#region .NET
using System;
#endregion

using TrackControl.General;
using TrackControl.Reports;

#endregion


namespace BaseReports.Procedure
{
    public class FuelEventArgs : EventArgs
    {
        /// <summary>
        /// IdAlgo returns the typeAlg value passed here.
        /// </summary>
        public FuelEventArgs(int id, Fuel.Summary summary, int typeAlg)
        {
            _id = id;
            _summary = summary;
            _typeAlg = typeAlg;
        }

        public int Id { get { return _id; } }

        public int IdAlgo { get { return _typeAlg; } }

        public Fuel.Summary Summary { get { return _summary; } }

        #region Fields

        int _id;

        int _typeAlg;

        Fuel.Summary _summary;
        #endregion
    }

}
