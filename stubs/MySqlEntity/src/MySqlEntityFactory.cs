// Stand-in: ADO.NET provider factory for MySQL that also serves Entity Framework 4 (see MySqlEntityServices).
using System;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace MySqlEntity
{
    /// <summary>
    /// Provider factory registered under the invariant name MySql.Data.MySqlClient (TrackControl.exe.config,
    /// system.data/DbProviderFactories): ADO.NET objects come from MySql.Data, EF's provider services from
    /// <see cref="MySqlEntityServices"/>.
    /// </summary>
    public sealed class MySqlEntityFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly MySqlEntityFactory Instance = new MySqlEntityFactory();

        static MySqlEntityFactory()
        {
            // Mono's System.Data.Entity lacks its embedded schema resources; this assembly carries them.
            AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
        }

        private static System.Reflection.Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            var own = typeof(MySqlEntityFactory).Assembly;
            return own.GetManifestResourceInfo(args.Name) != null ? own : null;
        }

        public override DbCommand CreateCommand() { return new MySqlCommand(); }
        public override DbConnection CreateConnection() { return new MySqlConnection(); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new MySqlConnectionStringBuilder(); }
        public override DbDataAdapter CreateDataAdapter() { return new MySqlDataAdapter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new MySqlCommandBuilder(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? MySqlEntityServices.Instance : null;
        }
    }
}
