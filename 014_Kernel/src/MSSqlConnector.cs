/*
 * MSSQL connector that only passes the log reference to DBConnector's constructor.
 */
using System.Data.SqlClient;
using Kernel.Utils;
using System.Data.Common;

namespace Kernel
{
    public class MSSqlConnector : DBConnector
    {
        public MSSqlConnector(ref LogFile Log) : base(ref Log) { }
    }
}
