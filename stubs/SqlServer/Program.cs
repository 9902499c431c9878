// Stands in for SQL Server: listens for TDS clients on 127.0.0.1:1433, one thread and one MariaDB session each.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TdsServer
{
    static class Program
    {
        static void Main()
        {
            var listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Console.Error.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433, MariaDB on 127.0.0.1:3307");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
