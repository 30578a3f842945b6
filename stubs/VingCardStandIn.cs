// Stand-in for the VingCard PMS interface, a key card system's server that can't be had here. It
// speaks the interface's framing over TCP on 127.0.0.1: an 18-byte header (sync words 0x55555555
// and 0xAAAAAAAA, version 1, command, body size) and the body, answered with the same message.
// It accepts one licence code and the rooms it is given, and "encodes" a card by printing it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Stubs
{
    public class VingCardStandIn
    {
        private const int Register = 1, Unregister = 2, EncodeRemote = 4;
        private static readonly Dictionary<int, int> BodySizes = new Dictionary<int, int> { { Register, 44 }, { Unregister, 4 }, { EncodeRemote, 565 } };

        private readonly TcpListener mListener;
        private readonly string mLicence;
        private readonly ICollection<string> mRooms;

        /// <summary>
        /// What it answered, a line a message, and each card it cut.
        /// </summary>
        public readonly List<string> Log = new List<string>();
        public List<string> Cards
        {
            get { lock (Log) { return Log.FindAll(l => l.StartsWith("Card cut")); } }
        }

        public VingCardStandIn(int pPort, string pLicence, ICollection<string> pRooms)
        {
            mListener = new TcpListener(IPAddress.Loopback, pPort);
            mLicence = pLicence;
            mRooms = pRooms;
        }

        public void Start()
        {
            mListener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient lClient = mListener.AcceptTcpClient();
                        new Thread(() => serve(lClient)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            mListener.Stop();
        }

        private void serve(TcpClient pClient)
        {
            bool lRegistered = false;
            using (pClient)
            using (NetworkStream lStream = pClient.GetStream())
            {
                while (true)
                {
                    byte[] lHeader = read(lStream, 18);
                    if (lHeader == null) { break; }
                    int lCommand = BitConverter.ToInt32(lHeader, 10);
                    int lBodySize;
                    if (BitConverter.ToUInt32(lHeader, 0) != 0x55555555 || BitConverter.ToUInt32(lHeader, 4) != 0xAAAAAAAA || BitConverter.ToUInt16(lHeader, 8) != 1
                        || !BodySizes.TryGetValue(lCommand, out lBodySize) || BitConverter.ToInt32(lHeader, 14) != lBodySize)
                    {
                        write("Refused a malformed message: " + BitConverter.ToString(lHeader));
                        break;
                    }
                    byte[] lBody = read(lStream, lBodySize);
                    if (lBody == null) { break; }
                    byte[] lMessage = new byte[18 + lBodySize];
                    lHeader.CopyTo(lMessage, 0);
                    lBody.CopyTo(lMessage, 18);

                    switch (lCommand)
                    {
                        case Register:
                            lRegistered = text(lMessage, 18, 20) == mLicence && text(lMessage, 38, 20) != "";
                            BitConverter.GetBytes(lRegistered ? 0 : 1).CopyTo(lMessage, 58);
                            write("Register " + (lRegistered ? 0 : 1));
                            break;
                        case Unregister:
                            lRegistered = false;
                            BitConverter.GetBytes(0).CopyTo(lMessage, 18);
                            write("Unregister 0");
                            break;
                        case EncodeRemote:
                            char lResult = lRegistered ? encode(text(lMessage, 19, 512), text(lMessage, 531, 3)) : '1';
                            lMessage[18] = (byte)lResult;
                            write("EncodeRemote " + lResult);
                            break;
                    }
                    lStream.Write(lMessage, 0, lMessage.Length);
                }
            }
            write("Disconnected");
        }

        /// <summary>
        /// Checks the fields of Dta, each led by the RS character and named by its first letter,
        /// and cuts the card when they hold; returns the result code.
        /// </summary>
        private char encode(string pDta, string pEncoder)
        {
            if (!Regex.IsMatch(pEncoder, "^[0-9]{2}$")) { return '2'; }

            var lFields = new Dictionary<char, string>();
            foreach (string lField in pDta.Split(new[] { (char)30 }, StringSplitOptions.RemoveEmptyEntries))
            {
                lFields[lField[0]] = lField.Substring(1);
            }
            string lValue(char pName) => lFields.TryGetValue(pName, out string lFound) ? lFound : "";

            if (!mRooms.Contains(lValue('R'))) { return 'R'; }
            if (lValue('T') == "") { return 'T'; }
            if (lValue('U') == "") { return 'U'; }
            if (!DateTime.TryParseExact(lValue('D'), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime lFrom)) { return 'D'; }
            if (!DateTime.TryParseExact(lValue('O'), "yyyyMMddHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime lTo) || lTo <= lFrom) { return 'O'; }

            string lCard = "Card cut: room " + lValue('R') + ", guest " + lValue('F') + " " + lValue('N') + ", from " + lFrom.ToString("yyyy-MM-dd HH:mm")
                + " to " + lTo.ToString("yyyy-MM-dd HH:mm") + ", encoder " + pEncoder + (lFields.ContainsKey('2') ? ", track 2 reservation " + lValue('2') : "");
            write(lCard);
            return '0';
        }

        private void write(string pLine)
        {
            lock (Log) { Log.Add(pLine); }
            Console.WriteLine(pLine);
        }

        private static string text(byte[] pMessage, int pOffset, int pLength)
        {
            return Encoding.ASCII.GetString(pMessage, pOffset, pLength).Split('\0')[0];
        }

        /// <summary>
        /// Reads exactly pSize bytes; null when the client closed first.
        /// </summary>
        private static byte[] read(NetworkStream pStream, int pSize)
        {
            byte[] lBuffer = new byte[pSize];
            for (int lDone = 0; lDone < pSize;)
            {
                int lRead = pStream.Read(lBuffer, lDone, pSize - lDone);
                if (lRead == 0) { return null; }
                lDone += lRead;
            }
            return lBuffer;
        }
    }
}
