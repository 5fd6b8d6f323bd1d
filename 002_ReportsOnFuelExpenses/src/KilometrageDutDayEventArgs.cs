/*
 * Carries one vehicle's fuel-control result to event handlers: the vehicle id, the algorithm type
 * as an integer, and the Summary totals. The constructor sets the values and the properties only
 * read them.
 */
namespace ReportsOnFuelExpenses
{
    using System;

    public class KilometrageDutDayEventArgs : EventArgs
    {
        private int _id;
        private KilometrageFuelControlAlgorithm.Summary _summary;
        private int _typeAlgo;

        public KilometrageDutDayEventArgs(int id, int typeAlgo, KilometrageFuelControlAlgorithm.Summary SummaryDutDay)
        {
            this._id = id;
            this._typeAlgo = typeAlgo;
            this._summary = SummaryDutDay;
        }

        public int Id
        {
            get
            {
                return this._id;
            }
        }

        public int TypeAlg
        {
            get
            {
                return this._typeAlgo;
            }
        }

        /// <summary>
        /// Summary is a struct, so this holds a copy taken at construction, and later changes to
        /// the algorithm's own field are not seen here.
        /// </summary>
        public KilometrageFuelControlAlgorithm.Summary SummaryDutDay
        {
            get
            {
                return this._summary;
            }
        }
    }
}
