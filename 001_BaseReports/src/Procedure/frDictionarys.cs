/*
 * Holds three static dictionaries keyed by long, two of valueFuelSeries and one of double sums,
 * that any code can read or replace through plain pass-through properties.
 */
using System.Collections.Generic;

namespace BaseReports.Procedure
{
    public static class frDictionarys
    {
        /// <summary>
        /// These fields start null, so a dictionary must be assigned before any entry is read.
        /// </summary>
        private static IDictionary<long, valueFuelSeries> valSeries1;
        private static IDictionary<long, valueFuelSeries> valSeries2;
        private static IDictionary<long, double> valueSeriesSum;

        public static IDictionary<long, valueFuelSeries> ValSeries1
        {
            get { return frDictionarys.valSeries1; }
            set { frDictionarys.valSeries1 = value; }
        }

        public static IDictionary<long, valueFuelSeries> ValSeries2
        {
            get { return frDictionarys.valSeries2; }
            set { frDictionarys.valSeries2 = value; }
        }

        /// <summary>
        /// Setting swaps the shared reference seen by every reader rather than copying entries.
        /// </summary>
        public static IDictionary<long, double> ValueSeriesSum
        {
            get { return frDictionarys.valueSeriesSum; }
            set { frDictionarys.valueSeriesSum = value; }
        }
    }

   
}
