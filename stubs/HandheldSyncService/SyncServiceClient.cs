// Stand-in for the handheld's desktop sync service (outside program, not in the tree): the service's side of the handheld
// sync. It connects to the program's sync server on the loopback port and sends requests, one line each: the sequence,
// a tab and the payload in base 64; the answer comes back as one such line (an empty line: no answer).
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace HandheldSyncService
{
    public class SyncServiceClient : IDisposable
    {
        /// <summary>The sequence numbers of the requests.</summary>
        public const int FullSync = 100, Query = 110, Delete = 120, Edit = 130, Update = 140, End = 1000;

        private readonly TcpClient client;
        private readonly StreamReader reader;
        private readonly StreamWriter writer;

        public SyncServiceClient(int port)
        {
            client = new TcpClient("127.0.0.1", port);
            NetworkStream stream = client.GetStream();
            reader = new StreamReader(stream, new UTF8Encoding(false));
            writer = new StreamWriter(stream, new UTF8Encoding(false));
        }

        /// <summary>Sends a request and returns the payload of the answer; null when the program gave none.</summary>
        public string Send(int sequence, string payload)
        {
            writer.WriteLine(sequence + "\t" + Convert.ToBase64String(Encoding.UTF8.GetBytes(payload ?? string.Empty)));
            writer.Flush();
            string line = reader.ReadLine();
            int tab = line == null ? -1 : line.IndexOf('\t');
            return tab < 0 ? null : Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(tab + 1)));
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
