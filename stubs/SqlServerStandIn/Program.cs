// SqlServerStandIn: a stand-in for SQL Server, used for running and testing PELBENOR.AppCommon5 on this machine
// (SQL Server cannot run here). It speaks TDS 7.4 to System.Data.SqlClient and runs the SQL on SQLite.
//   dotnet run --project stubs/SqlServerStandIn -- --port 14330 --db <file> --schema db/schema.sql
//       --login basicapp:PASSWORD [--login name:password ...]
// A new db file is created and the schema run on it; an existing db file is reused as it is.
using System.Net;
using System.Net.Sockets;
using StandIn;

int port = 14330;
string? db = null, schema = null;
var logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
for (int i = 0; i < args.Length; i++)
{
    string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException($"{args[i]} needs a value");
    switch (args[i])
    {
        case "--port": port = int.Parse(Next()); break;
        case "--db": db = Next(); break;
        case "--schema": schema = Next(); break;
        case "--login":
            var l = Next(); int c = l.IndexOf(':');
            if (c <= 0) throw new ArgumentException("--login takes name:password");
            logins[l[..c]] = l[(c + 1)..];
            break;
        default: throw new ArgumentException($"unknown argument {args[i]}");
    }
}
if (db == null || logins.Count == 0)
{
    Console.Error.WriteLine("usage: --port N --db FILE --schema FILE --login name:password [--login ...]");
    return 2;
}

db = Path.GetFullPath(db);
bool isNew = !File.Exists(db);
using (var setup = new Engine(db))
{
    setup.EnsureProcedureTable();
    if (isNew && schema != null)
    {
        try
        {
            foreach (var batch in SqlText.SplitGo(File.ReadAllText(schema)))
                setup.RunBatch(batch, new Dictionary<string, object?>(), new List<StatementResult>());
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"schema {schema}: {e.Message}");
            setup.Dispose();
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            File.Delete(db);
            return 1;
        }
    }
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsConnection(client, db, logins).Run()) { IsBackground = true }.Start();
}
