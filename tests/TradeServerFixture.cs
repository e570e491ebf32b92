/*
 * Starts one TradeServer on a loopback port chosen at run time, hands tests HTTPCommunicate
 * clients aimed at its URL, and stops it when xUnit disposes the fixture after the "TradeServer"
 * collection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using CommunicateHttpXML.Communicate;
using UtilLog.Enum;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The stand-in trade server on a free loopback port, shared by the tests of one collection.
    /// </summary>
    public class TradeServerFixture : IDisposable
    {
        public TradeServerFixture()
        {
            Url = "http://127.0.0.1:" + FreePort() + "/";
            Server = new TradeServer.TradeServer();
            Server.Start(Url);
        }

        public string Url { get; private set; }

        public TradeServer.TradeServer Server { get; private set; }

        public HTTPCommunicate NewCommunicate(ELogIdentify module)
        {
            // The same URL is passed as both of the first two arguments.
            return new HTTPCommunicate(Url, Url, module);
        }

        public static int FreePort()
        {
            // Port 0 makes the OS pick an unused port, which is read back and then freed so the
            // server can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("TradeServer")]
    public class TradeServerCollection : ICollectionFixture<TradeServerFixture>
    {
    }
}
