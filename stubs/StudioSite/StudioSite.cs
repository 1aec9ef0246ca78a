// Stand-in for the studio's web site, http://www.studio.example, which the game's connection check asks and which
// can't be had here. It listens on 127.0.0.1 (port from the first argument, 8080 when none) and answers each HTTP
// request with 200 and a short body, also one sent to it as to a proxy: run the game with http_proxy pointing here.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class StudioSite
{
    public static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 8080);
        listener.Start();
        Console.WriteLine("Studio site stand-in on http://" + listener.LocalEndpoint);
        Serve(listener);
    }

    public static void Serve(TcpListener listener)
    {
        byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 3\r\nConnection: close\r\n\r\nOK\n");
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream);
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                stream.Write(answer, 0, answer.Length);
            }
        }
    }
}
