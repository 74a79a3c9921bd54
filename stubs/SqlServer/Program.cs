// SQL Server stand-in for running the program here: a TDS server on 127.0.0.1 that parses T-SQL with ScriptDom and
// keeps each database in its own SQLite file, seeded with Dynamics GP's system database DYNAMICS and sample companies.
//   dotnet run --project stubs/SqlServer -- --port 14330 --data /tmp/sqlstandin [--keep]
// Every start rebuilds the data folder from seed/*.sql unless --keep is given and the data is there.
// Login: user "sa", password "GPstandin#1" (SQL authentication). Databases: DYNAMICS (system), TWO and THREE (companies).
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

int port = 14330;
string data = Path.Combine(Path.GetTempPath(), "sqlstandin");
bool keep = false;
for (int i = 0; i < args.Length; i++)
{
	if (args[i] == "--port") port = int.Parse(args[++i]);
	else if (args[i] == "--data") data = Path.GetFullPath(args[++i]);
	else if (args[i] == "--keep") keep = true;
}
var server = new Server(data, new Dictionary<string, string> { ["sa"] = "GPstandin#1" });
server.Prepare(Path.Combine(AppContext.BaseDirectory, "seed"), keep);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{port} (data in {data})");
while (true)
{
	var sock = listener.AcceptSocket();
	sock.NoDelay = true;
	var conn = new TdsConnection(sock, server);
	new Thread(conn.Run) { IsBackground = true }.Start();
}
