/*
 * Lazily builds one PassTrafficDataSet that every caller of GetDataSet shares, using
 * double-checked locking.
 */
namespace ReportsOnPassengerTraffic
{
    class PassTrafficDataSetCreator
    {
        private static volatile object syncObject = new object();

        private static volatile PassTrafficDataSet dataSet = null;
        
        internal static PassTrafficDataSet GetDataSet()
        {
            if (dataSet == null)
            {
                lock (syncObject)
                {
                    // Checked again under the lock, so two threads that both saw null create only
                    // one instance.
                    if (dataSet == null)
                        dataSet = new PassTrafficDataSet();
                }
            }
            return dataSet;
        }
    }
}
