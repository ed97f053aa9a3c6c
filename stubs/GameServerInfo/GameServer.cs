// A small working replacement for the outside game-server query library that Form1.cs uses,
// with only the members it calls. QueryServer sends the Quake-3-style status request over UDP
// and fills Players from the server's reply.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace GameServerInfo
{
    public enum GameType
    {
        COD4MW
    }

    public class Player
    {
        public string Name;
    }

    public class GameServer
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly string host;
        private readonly int port;

        /// <summary>
        /// When false, a server that doesn't answer, or a host that can't be reached, only leaves
        /// IsOnline false; when true, the error is thrown.
        /// </summary>
        public bool DebugMode;
        public bool IsOnline;
        public List<Player> Players = new List<Player>();

        public GameServer(string host, int port, GameType type)
        {
            this.host = host;
            this.port = port;
        }

        public void QueryServer()
        {
            IsOnline = false;
            Players.Clear();
            try
            {
                using (UdpClient udp = new UdpClient())
                {
                    udp.Client.ReceiveTimeout = 2000;
                    udp.Connect(host, port);
                    byte[] request = Latin1.GetBytes("\xFF\xFF\xFF\xFFgetstatus\n");
                    udp.Send(request, request.Length);
                    IPEndPoint from = null;
                    // The reply: the header line, the server's \key\value line, then one line a
                    // player: score ping "name".
                    string[] lines = Latin1.GetString(udp.Receive(ref from)).Split('\n');
                    if (lines[0] != "\xFF\xFF\xFF\xFFstatusResponse")
                        throw new Exception("Not a status response.");
                    for (int i = 2; i < lines.Length; i++)
                    {
                        int open = lines[i].IndexOf('"');
                        int close = lines[i].LastIndexOf('"');
                        if (close > open)
                            Players.Add(new Player { Name = lines[i].Substring(open + 1, close - open - 1) });
                    }
                    IsOnline = true;
                }
            }
            catch (Exception) when (!DebugMode)
            {
                Players.Clear();
            }
        }
    }
}
