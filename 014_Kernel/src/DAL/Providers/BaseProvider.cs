/*
 * Base for the data providers: exposes the connection string and command timeout from
 * DAL.ConnectionString, and a helper that builds extra WHERE conditions.
 */
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using Kernel.Model;

namespace Kernel.DAL.Providers
{
    class BaseProvider
    {
        #region Properties and constructors
        protected string ConnectionString
        {
            get { return DAL.ConnectionString.Value; }
        }

        public int TimeOut
        {
            get { return DAL.ConnectionString.TimeOut; }
        }
        #endregion
        #region Protected methods
        protected string BuildAdditionalWhere(IEnumerable<AdditionalTimeFilter> addTimeFilters)
        {
            StringBuilder resSB = new StringBuilder();

            foreach (AdditionalTimeFilter filter in addTimeFilters)
                resSB.AppendFormat("AND ((UnixTime < UNIX_TIMESTAMP({0})) OR (UnixTime > UNIX_TIMESTAMP({1})))", 
                    filter.FirstParam, filter.SecondParam);

            return resSB.ToString();
        }	
        #endregion
    }
}
