// Stand-in for SQL Server (see README). SQL Server cannot run here, so this listens for TDS on
// 127.0.0.1 and hands the work to a local PostgreSQL: pre-login (no encryption), login (the
// PostgreSQL role's user and password; Initial Catalog names the PostgreSQL database), SQL
// batches, RPC sp_executesql with typed parameters, and begin/commit/rollback. Results go back
// as typed columns (int, bigint, decimal, float, nvarchar, datetime, bit).
//   dotnet SqlServer.dll [--port N] [--pg-host H] [--pg-port N]     serve
//   dotnet SqlServer.dll apply FILE --database DB --user U --password P  run a T-SQL file
using System.Net;
using System.Net.Sockets;
using Npgsql;

namespace SqlServerStandIn;

public static class Program
{
    public static string PgHost = "127.0.0.1";
    public static int PgPort = 5432;

    public static int Main(string[] args)
    {
        int port = 14330;
        string? file = null, database = null, user = null, password = null;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--pg-host": PgHost = args[++i]; break;
                case "--pg-port": PgPort = int.Parse(args[++i]); break;
                case "apply": file = args[++i]; break;
                case "--database": database = args[++i]; break;
                case "--user": user = args[++i]; break;
                case "--password": password = args[++i]; break;
            }
        }
        if (file != null) return Apply(file, database!, user!, password!);

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new TdsSession(client).Run()) { IsBackground = true }.Start();
        }
    }

    public static NpgsqlConnection OpenPostgres(string database, string user, string password)
    {
        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = PgHost, Port = PgPort, Database = database, Username = user, Password = password,
            Pooling = false
        };
        var conn = new NpgsqlConnection(csb.ConnectionString);
        conn.Open();
        return conn;
    }

    /// <summary>Runs a T-SQL file, statements separated by lines holding GO, through the same rewriting.</summary>
    static int Apply(string file, string database, string user, string password)
    {
        using NpgsqlConnection conn = OpenPostgres(database, user, password);
        foreach (string batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$",
                     System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
        {
            if (batch.Trim().Length == 0) continue;
            using var cmd = new NpgsqlCommand(TSql.ToPostgres(batch), conn);
            cmd.ExecuteNonQuery();
        }
        return 0;
    }
}
