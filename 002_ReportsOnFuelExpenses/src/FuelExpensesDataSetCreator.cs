/*
 * Lazily builds one shared FuelExpensesDataSet on the first call and returns that same instance to
 * every later caller, using double-checked locking.
 */
namespace ReportsOnFuelExpenses
{
    internal static class FuelExpensesDataSetCreator
    {
        private static readonly object syncObject = new object();
        private static volatile FuelExpensesDataSet dataSet;

        internal static FuelExpensesDataSet GetDataSet()
        {
            if (dataSet == null)
            {
                lock (syncObject)
                {
                    // This second check runs under the lock, so threads that both saw null still
                    // create only one instance.
                    if (dataSet == null)
                    {
                        dataSet = new FuelExpensesDataSet();
                    }
                }
            }
            return dataSet;
        }
    }
}
