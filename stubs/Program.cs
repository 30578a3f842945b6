// Stand-ins for the servers this code talks to and that can't be had here: the product's REST API
// (ApiStandIn) and the VingCard PMS interface (VingCardStandIn). Not the real servers: small
// replacements, on 127.0.0.1 only, for trying and testing the libraries.
using System;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        /// <summary>
        /// Stubs.exe API_PORT [VINGCARD_PORT LICENCE ROOM,ROOM,...]: runs until the process is
        /// stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            new ApiStandIn(int.Parse(args[0])).Start();
            Console.WriteLine("API stand-in on 127.0.0.1:" + args[0]);
            if (args.Length >= 4)
            {
                new VingCardStandIn(int.Parse(args[1]), args[2], args[3].Split(',')).Start();
                Console.WriteLine("VingCard stand-in on 127.0.0.1:" + args[1]);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
