// Stand-in for SQL Server, which can't be had here: a small server that speaks the part of TDS
// that Mono's SqlClient uses and hands every statement on to a local PostgreSQL server, one
// PostgreSQL database (named "mssql_standin_<name>") for each database it serves.
// Each start drops its own databases and begins again from master and AdventureWorks, loaded
// from AdventureWorks.sql.
//
//   dotnet SqlServer.dll    (listens on localhost port 1433)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Npgsql;

namespace SqlServerStandIn
{
    public static class Program
    {
        public const string Prefix = "mssql_standin_";

        private const int Port = 1433;

        private static readonly string PostgresConnection =
            "Host=/var/run/postgresql;Username=" + Environment.UserName + ";Pooling=false";

        public static int Main()
        {
            ResetDatabases();

            var listeners = new List<TcpListener>();
            foreach (IPAddress address in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
            {
                try
                {
                    var listener = new TcpListener(address, Port);
                    listener.Start();
                    listeners.Add(listener);
                }
                catch (SocketException)
                {
                    // No IPv6 on this machine: 127.0.0.1 is enough.
                }
            }
            if (listeners.Count == 0)
                throw new InvalidOperationException("Port " + Port + " is in use.");
            Console.WriteLine("SQL Server stand-in listening on localhost:" + Port);

            foreach (TcpListener listener in listeners)
                Task.Run(() => Accept(listener));
            Task.Delay(-1).Wait();
            return 0;
        }

        private static async Task Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => new TdsSession(client).Run());
            }
        }

        /// <summary>PostgreSQL's name for one of the databases this server serves.</summary>
        public static string PgName(string database)
        {
            return Prefix + database.ToLowerInvariant();
        }

        public static NpgsqlConnection Open(string pgDatabase)
        {
            var builder = new NpgsqlConnectionStringBuilder(PostgresConnection) { Database = pgDatabase };
            var con = new NpgsqlConnection(builder.ConnectionString);
            con.Open();
            return con;
        }

        /// <summary>Creates a database of this server; PostgreSQL's error if it exists.</summary>
        public static void CreateDatabase(string database)
        {
            using (NpgsqlConnection admin = Open("postgres"))
            using (var cmd = new NpgsqlCommand("CREATE DATABASE " + TSql.Quote(PgName(database)), admin))
                cmd.ExecuteNonQuery();
        }

        private static void ResetDatabases()
        {
            var own = new List<string>();
            using (NpgsqlConnection admin = Open("postgres"))
            {
                using (var cmd = new NpgsqlCommand("SELECT datname FROM pg_database WHERE starts_with(datname, @prefix)", admin))
                {
                    cmd.Parameters.AddWithValue("prefix", Prefix);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            own.Add(reader.GetString(0));
                }
                foreach (string name in own)
                    using (var cmd = new NpgsqlCommand("DROP DATABASE " + TSql.Quote(name) + " WITH (FORCE)", admin))
                        cmd.ExecuteNonQuery();
            }

            CreateDatabase("master");
            CreateDatabase("AdventureWorks");
            string script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "AdventureWorks.sql"));
            using (NpgsqlConnection con = Open(PgName("AdventureWorks")))
                foreach (string statement in TSql.Split(script))
                    using (var cmd = new NpgsqlCommand(TSql.Translate(statement), con))
                        cmd.ExecuteNonQuery();
        }
    }
}
