using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace CutKeycard
{
    public partial class SolberexVingCardInterface
    {
        /// <summary>
        /// Carries out one function of sendData with the VingCard PMS interface over mSocket and
        /// returns its result code: "0" on success, another digit, or the letter of the rejected
        /// field. pData is what sendData joined with the RS character (30).
        /// </summary>
        private static unsafe string sendDataToSocket(Functions pFunction, string pData, Infrastructure.Common.Structs.KeyCardInfo pKeyCardData)
        {
            switch (pFunction)
            {
                case Functions.Connect:
                    mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    mSocket.Connect(pKeyCardData.KeyCardHostName, pKeyCardData.KeyCardPortNumber);
                    return "0";

                case Functions.Disconnect:
                    mSocket.Close();
                    return "0";

                case Functions.Register:
                    {
                        SPMSifRegisterMsg vMsg = new SPMSifRegisterMsg();
                        SetHeader(MessageCommands.PMSifRegister, ref vMsg.hdr1);
                        putText(vMsg.szLisence, pKeyCardData.KeyCardLicenseCode, 20);
                        putText(vMsg.szApplName, pKeyCardData.KeyCardApplicationName, 20);
                        return ((SPMSifRegisterMsg)exchange(vMsg)).nRet.ToString();
                    }

                case Functions.Unregister:
                    {
                        SPMSifUnregisterMsg vMsg = new SPMSifUnregisterMsg();
                        SetHeader(MessageCommands.PMSifUnregister, ref vMsg.hdr1);
                        return ((SPMSifUnregisterMsg)exchange(vMsg)).nRet.ToString();
                    }

                case Functions.EncodeRemote:
                    {
                        // The operator ID, first and last name lead the data; every other field
                        // goes into Dta led by the RS character.
                        string[] vFields = pData.Split(Convert.ToChar(30));
                        string vDta = "";
                        for (int I = 3; I < vFields.Length; I++)
                        {
                            vDta += Convert.ToChar(30).ToString() + vFields[I];
                        }

                        SPMSifEncodeKcdRmtMsg vMsg = new SPMSifEncodeKcdRmtMsg();
                        SetHeader(MessageCommands.PMSifEncodeKcdRmt, ref vMsg.hdr1);
                        putText(vMsg.ff, getCommand(Commands.CheckInGuest), 1);
                        putText(vMsg.Dta, vDta, 512);
                        putText(vMsg.dd, getVingCardID(pKeyCardData), 3);
                        putText(vMsg.ss, "00", 3);
                        putText(vMsg.szOpID, vFields[0], 10);
                        putText(vMsg.szOpFirst, vFields[1], 16);
                        putText(vMsg.szOpLast, vFields[2], 16);

                        vMsg = (SPMSifEncodeKcdRmtMsg)exchange(vMsg);
                        return ((char)vMsg.ff[0]).ToString();
                    }
            }

            // No other function is sent over this interface.
            return "3";
        }

        /// <summary>
        /// Writes the text into a fixed array, NUL-padded and cut to its length; null writes NULs.
        /// </summary>
        private static unsafe void putText(byte* pTarget, string pText, int pLength)
        {
            Marshal.Copy(Encoding.ASCII.GetBytes(addNullText(pText ?? "", pLength).Substring(0, pLength)), 0, (IntPtr)pTarget, pLength);
        }

        /// <summary>
        /// Sends the message and reads the reply whole, the 18-byte header and then the body size
        /// it gives, into a message of the same type.
        /// </summary>
        private static object exchange(object pMessage)
        {
            mSocket.Send(StructureToByteArray(pMessage));

            int vHeaderSize = Marshal.SizeOf(typeof(SPMSifHdr));
            byte[] vReply = new byte[vHeaderSize];
            receive(vReply, 0);
            SPMSifHdr vHeader = (SPMSifHdr)ByteArrayToStructure(vReply, new SPMSifHdr());
            Array.Resize(ref vReply, vHeaderSize + (int)vHeader.ui32BodySize);
            receive(vReply, vHeaderSize);

            return ByteArrayToStructure(vReply, pMessage);
        }

        private static void receive(byte[] pBuffer, int pOffset)
        {
            while (pOffset < pBuffer.Length)
            {
                int vRead = mSocket.Receive(pBuffer, pOffset, pBuffer.Length - pOffset, SocketFlags.None);
                if (vRead == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                pOffset += vRead;
            }
        }
    }
}
