/*
 * Hosts a .NET Remoting server that exposes ClassLibrary2.VzdalenyObjekt over HTTP on port 8997
 * and keeps serving calls until Enter is pressed.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;

namespace server
{
    internal class RemotingServer
    {
        [STAThread]
        private static void Main(string[] args)
        {
            HttpServerChannel channel = new HttpServerChannel(8997);
            ChannelServices.RegisterChannel(channel);
            // Singleton mode routes every client call to one shared server instance, so any state
            // it keeps is shared by all clients.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ClassLibrary2.VzdalenyObjekt), "VzdalenyObjekt", WellKnownObjectMode.Singleton);
            Console.WriteLine("Server byl nastartován");
            // Blocks the main thread so the channel keeps listening; returning from Main stops the
            // server.
            Console.ReadLine();
            Console.WriteLine("Server byl ukončen");
        }
    }
}
