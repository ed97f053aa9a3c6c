// A plain stand-in for the game server (a game's server is not rebuilt here): it answers the
// Quake-3-style status request on 127.0.0.1 with the players named in a text file, one a line,
// reread on each request. Run: mono GameServerStandIn.exe <port> <players file>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServerStandIn
{
    public class StandIn : IDisposable
    {
        private readonly UdpClient udp;
        private readonly string playersFile;

        public StandIn(int port, string playersFile)
        {
            this.playersFile = playersFile;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            Encoding latin1 = Encoding.GetEncoding(28591);
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    if (!latin1.GetString(udp.Receive(ref from)).StartsWith("\xFF\xFF\xFF\xFFgetstatus"))
                        continue;
                    StringBuilder reply = new StringBuilder("\xFF\xFF\xFF\xFFstatusResponse\n\\sv_hostname\\GameServerStandIn\n");
                    foreach (string name in File.ReadAllLines(playersFile))
                        if (name.Trim() != "")
                            reply.Append("0 50 \"" + name + "\"\n");
                    byte[] bytes = latin1.GetBytes(reply.ToString());
                    udp.Send(bytes, bytes.Length, from);
                }
            }
            catch (Exception) when (udp.Client == null)
            {
                // Dispose closed the socket: the server is down.
            }
        }

        public void Dispose()
        {
            udp.Close();
        }

        static void Main(string[] args)
        {
            new StandIn(int.Parse(args[0]), args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
