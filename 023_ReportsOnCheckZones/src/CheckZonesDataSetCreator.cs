/*
 * Lazily creates one CheckZonesDataSet shared by every caller, using double-checked locking on
 * syncObject and a volatile field so concurrent first calls still build only one instance.
 */
namespace ReportsOnCheckZones
{
    internal static class CheckZonesDataSetCreator
    {
        private static readonly object syncObject = new object();
        private static volatile CheckZonesDataSet dataSet;

        internal static CheckZonesDataSet GetDataSet()
        {
            if (dataSet == null)
            {
                lock (syncObject)
                {
                    if (dataSet == null)
                    {
                        dataSet = new CheckZonesDataSet();
                    }
                }
            }
            return dataSet;
        }
    }
}
