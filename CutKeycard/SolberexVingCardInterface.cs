/*
 * Encodes a guest keycard for a reservation by running a fixed sequence of calls against an
 * external keycard interface: connect, register, encode remotely, unregister, disconnect.
 * CheckInGuest first checks the reservation and KeyCardActive, then drives each step through
 * sendData. sendData builds a field list for the step, joins it with ASCII 30 separators, passes
 * it to sendDataToSocket and turns the returned code into a message. Per-venue settings come from
 * the local machine registry, with values on KeyCardInfo as fallback. The enums, code-mapping
 * methods and fixed-layout structs describe the interface's command codes and binary message
 * layout, alongside helpers that marshal structs to and from byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CutKeycard
{
    public partial class SolberexVingCardInterface
   {
        /// <summary>
        /// Because it is static, this one socket field is shared by every instance and every caller
        /// of the class's static methods.
        /// </summary>
        static Socket mSocket;

        public SolberexVingCardInterface()
        {
        }

        /// <summary>
        /// Returns an empty string when nothing was done or everything succeeded, a refusal text
        /// when re-cutting is blocked, and otherwise the failure messages gathered from the steps.
        /// Each step must succeed before the next one runs, except that unregister and disconnect
        /// run whether or not the encode succeeded.
        /// </summary>
        public static string CheckInGuest(Infrastructure.Common.Structs.KeyCardInfo pKeyCardData)
        {
            string vMessage; string vResult = "";


            // A reservation ID of zero or less skips encoding silently. The caller gets the same
            // empty string as on success.
            if (pKeyCardData.ReservationID <= 0) { return ""; }

            if (!KeyCardActive(pKeyCardData)) { return ""; }

            // A card that was already cut can only be cut again when duplicates are allowed for
            // this card data.
            if (!pKeyCardData.AllowDuplicateKeyCards && pKeyCardData.KeyCardCreated) { return "Re-cut of key cards not permitted."; }

            // If connect fails, nothing else is sent and only the connect message is returned.
            if (sendData(pKeyCardData, Functions.Connect, out vMessage))
            {
                if (sendData(pKeyCardData, Functions.Register, out vMessage))
                {
                    if (sendData(pKeyCardData, Functions.EncodeRemote, out vMessage))
                    {
                        // The reservation is marked as having a keycard only after a successful
                        // encode. A failed encode leaves the flag unchanged, so a later retry is
                        // not blocked by the duplicate check.
                        CutKeycardService.SetReservationKeyCardCreatedTrue(pKeyCardData.VenueID, pKeyCardData.ReservationID);
                    }
                    else
                    {
                        // Each failure message is prefixed with a newline, so any non-empty
                        // vResult starts with a line break. For example, a failed encode followed
                        // by a clean close returns "\n" plus the encode message.
                        vResult = vResult + "\n" + vMessage;
                    }

                    // Unregister and disconnect run after both encode success and encode failure,
                    // so the session is always closed once register has worked. Their failures add
                    // to the message rather than replacing it.
                    if (!sendData(pKeyCardData, Functions.Unregister, out vMessage)) { vResult = vResult + "\n" + vMessage; }

                    if (!sendData(pKeyCardData, Functions.Disconnect, out vMessage)) { vResult = vResult + "\n" + vMessage; }
                }
                else
                {
                    // A failed register closes the connection that was opened and returns its
                    // message.
                    sendData(pKeyCardData, Functions.Disconnect, out _);
                    return vMessage;
                }
            }
            else
            {
                return vMessage;
            }

            // Holds an empty string when connect, register, encode, unregister and disconnect all
            // returned code "0".
            return vResult;

        }

        /// <summary>
        /// Decides whether enough connection settings are present for the configured provider.
        /// Providers 0 and any value without a case stay inactive.
        /// </summary>
        public static bool KeyCardActive(Infrastructure.Common.Structs.KeyCardInfo pKeyCardData)
        {
            bool functionReturnValue = false;

            switch (pKeyCardData.KeyCardProvider)
            {
                case 0:
                    break;
                case 1:
                    // Provider 1 needs only a host name and a port above zero.
                    if (!string.IsNullOrEmpty(pKeyCardData.KeyCardHostName) && pKeyCardData.KeyCardPortNumber > 0) { functionReturnValue = true; }
                    break;
                case 2:
                    // Provider 2 also needs the license code, application name, user group and
                    // user type. These are the values that sendData places in the register and
                    // encode fields.
                    if (!string.IsNullOrEmpty(pKeyCardData.KeyCardHostName) && pKeyCardData.KeyCardPortNumber > 0 && !string.IsNullOrEmpty(pKeyCardData.KeyCardLicenseCode) && !string.IsNullOrEmpty(pKeyCardData.KeyCardApplicationName) && !string.IsNullOrEmpty(pKeyCardData.KeyCardUserGroup) && !string.IsNullOrEmpty(pKeyCardData.KeyCardUserType)) { functionReturnValue = true; }
                    break;
                case 3:
                    // Provider 3 needs the same values as provider 2 except the license code, and
                    // it accepts a port of zero.
                    if (!string.IsNullOrEmpty(pKeyCardData.KeyCardHostName) && pKeyCardData.KeyCardPortNumber >= 0 && !string.IsNullOrEmpty(pKeyCardData.KeyCardApplicationName) && !string.IsNullOrEmpty(pKeyCardData.KeyCardUserGroup) && !string.IsNullOrEmpty(pKeyCardData.KeyCardUserType)) { functionReturnValue = true; }
                    break;
                case 4:
                case 5:
                    // Providers 4 and 5 share this check: a host name and a port of zero or more.
                    if (!string.IsNullOrEmpty(pKeyCardData.KeyCardHostName) && pKeyCardData.KeyCardPortNumber >= 0) { functionReturnValue = true; }
                    break;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Resolves the device ID in order: the registry value for the venue, then KeyCardDeviceID,
        /// then "00". A result is always returned, never null or empty.
        /// </summary>
        private static string getVingCardID(Infrastructure.Common.Structs.KeyCardInfo pKeyCardData)
        {
            string functionReturnValue = "";

            // The venue key is opened writable and is created when it is missing, so the first
            // lookup for a venue leaves an empty key behind.
            RegistryKey vSubKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Lordalia\\LO" + pKeyCardData.VenueID, true);
            if (vSubKey == null)
                vSubKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Lordalia\\LO" + pKeyCardData.VenueID);

            if (vSubKey != null)
            {
                object vVingCardID = vSubKey.GetValue("VingCardID");
                // The key is closed before the value is inspected. The value was already read into
                // an object, so closing first has no effect on it.
                vSubKey.Close();
                if (vVingCardID != null)
                    functionReturnValue = vVingCardID.ToString();
            }

            // A registry value that exists but converts to an empty string also falls through to
            // the card data.
            if (string.IsNullOrEmpty(functionReturnValue) && !string.IsNullOrEmpty(pKeyCardData.KeyCardDeviceID))
                functionReturnValue = pKeyCardData.KeyCardDeviceID;

            if (string.IsNullOrEmpty(functionReturnValue))
                functionReturnValue = "00";

            return functionReturnValue;
        }

        /// <summary>
        /// Decides whether only track 3 is written. A venue registry value overrides
        /// KeyCardTrackOnly from the card data, and a missing key or value falls back to it.
        /// </summary>
        private static bool track3Only(Infrastructure.Common.Structs.KeyCardInfo pKeyCardData)
        {
            bool functionReturnValue = true;

            RegistryKey vSubKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Lordalia\\LO" + pKeyCardData.VenueID, true);
            if (vSubKey == null)
                vSubKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Lordalia\\LO" + pKeyCardData.VenueID);

            if (vSubKey != null)
            {
                object vTrack3Only = vSubKey.GetValue("VingCardTrack3Only");
                vSubKey.Close();
                // Convert.ToBoolean accepts boolean values and the strings "True" and "False" in
                // any letter case.
                if (vTrack3Only != null)
                    functionReturnValue = Convert.ToBoolean(vTrack3Only);
                else
                    functionReturnValue = pKeyCardData.KeyCardTrackOnly;
            }
            else
            {
                functionReturnValue = pKeyCardData.KeyCardTrackOnly;
            }

            return functionReturnValue;
        }

        #region PMS Functions

        #region "sendData (cut)"

        /// <summary>
        /// Returns true only when the interface answers "0". pMessage always receives a text: the
        /// meaning of the code, an "Unknown Result" text, or the exception message.
        /// </summary>
        private static bool sendData(Infrastructure.Common.Structs.KeyCardInfo pKeyCardData, Functions pFunction, out string pMessage)
        {
            bool functionReturnValue = false;

            string vIntResult = "";
            string vStrResult;
            List<string> vList = new List<string>();
            // The first entry is the function code from getFunction. Connect, disconnect and wait
            // map to words that match no branch below, so their joined string is just that word.
            vList.Add(getFunction(pFunction));

            // Register sends the license code and application name after the code. For example,
            // code "1", license "ABC" and name "PMS" join to "1", "ABC" and "PMS" separated by
            // ASCII 30.
            if (vList[0] == "1") // Register PMS
            {
                vList.Add(pKeyCardData.KeyCardLicenseCode);
                vList.Add(pKeyCardData.KeyCardApplicationName);
            }
            else if (vList[0] == "3" || vList[0] == "4" || vList[0] == "5") // CheckInGuest OR VerifyGuestCard(EncodeRemote IN V1.3.7)
            {
                // The empty entries are dropped when the list is joined, so they serve only as
                // placeholders. Only the prefixed letter fields reach the interface.
                vList.Add(""); //ui32Options
                vList.Add("");

                vList.Add("lordalia"); //szOpID
                vList.Add("lordalia"); //szOpFirst
                vList.Add("lordalia"); //szOpLast

                vList.Add("");
                // Each guest field is one letter followed by its value: R room, T card type, F and
                // N guest names, U user group. A null value still sends the bare letter.
                vList.Add("R" + pKeyCardData.ProductName); //room
                vList.Add("");
                vList.Add("T" + pKeyCardData.KeyCardUserType); //Keycard type
                vList.Add("F" + pKeyCardData.ContactFirstName); //First Name
                vList.Add("N" + pKeyCardData.ContactLastName); //Last Name
                vList.Add("");
                vList.Add("");
                vList.Add("");
                vList.Add("");
                vList.Add("");
                vList.Add("U" + pKeyCardData.KeyCardUserGroup);
                // The D and O fields are yyyyMMdd followed by the time with colons removed. For
                // example, an arrival of 2024-03-05 with ETA "14:30" gives "D202403051430".
                // An unparsable date or a null ETA or ETD leaves its part out, so that the interface
                // rejects the field and the connection is still unregistered and closed.
                vList.Add("D" + (DateTime.TryParse(pKeyCardData.ArrivalDate, out DateTime vArrival) ? vArrival.ToString("yyyyMMdd") : "") + pKeyCardData.ETA?.Replace(":", ""));
                vList.Add("O" + (DateTime.TryParse(pKeyCardData.DepartureDate, out DateTime vDeparture) ? vDeparture.ToString("yyyyMMdd") : "") + pKeyCardData.ETD?.Replace(":", ""));
                string vGuestComponents = "";
                // When more than track 3 is written, a "2" field carries the reservation ID. For
                // example, ID 1234 gives "21234". Under track-3-only the entry stays empty and is
                // dropped.
                if (!track3Only(pKeyCardData))
                    vGuestComponents = vGuestComponents + "2" + pKeyCardData.ReservationID;

                // After this entry is added, the function code in the first entry is blanked. The
                // joined string for an encode or return-keycode call therefore starts with
                // "lordalia" rather than with a code.
                vList.Add(vGuestComponents);
                vList.Add(""); //Front desk interface clears track 1 and track 2 data
                                    //for guest keycards in v1.7.1.3 and later as there is no
                                    //need to do a second read of the keycard. Do not use fields 28-41.

                vList[0] = "";
            }

            else if (vList[0] == "6" || vList[0] == "7" || vList[0] == "8" || vList[0] == "9") // Get Usergroups/Keycardtype
            {
                // The user group, card type and default lookups add only an empty entry, so their
                // joined string is the code alone, for example "6".
                vList.Add("");
            }
            else if (vList[0] == "10") // Get Address
            {
                vList.Add("");
            }
            else if (vList[0] == "12") // Verify Key Code
            {
                // Verify key code sends the user's ID and names only when UserID is positive.
                // Otherwise it sends blank entries, which the join drops, leaving just "12".
                if (pKeyCardData.UserID > 0)
                {
                    vList.Add(pKeyCardData.UserID.ToString());
                    vList.Add(pKeyCardData.UserFirstName);
                    vList.Add(pKeyCardData.UserLastName);
                }
                else
                {
                    vList.Add("");
                    vList.Add("");
                    vList.Add("");
                }
                vList.Add("");
                vList.Add("");
            }

            vStrResult = "";

            // Non-empty entries are joined with ASCII 30 (record separator) between them. Null and
            // empty entries are skipped entirely, so they produce no separator.
            for (int I = 0; I < vList.Count; I++)
            {
                // A separator is written only before a value that follows an earlier non-empty
                // value. Leading, trailing or consecutive empty entries therefore never produce
                // doubled or stray separators.
                if (!string.IsNullOrEmpty(vList[I]))
                {
                    if (vStrResult.Length > 0)
                    {
                        vStrResult += Convert.ToChar(30).ToString();
                    }
                    vStrResult += vList[I];
                }
            }

            try
            {
                // pFunction is passed along with the joined text, so the sender can tell the plain
                // "connect" and "disconnect" words apart from numbered commands.
                vIntResult = sendDataToSocket(pFunction, vStrResult, pKeyCardData);

                // Digits 0 to 9 are status codes from the interface. Only "0" counts as success.
                if (vIntResult == "0")
                {
                    pMessage = "Command completed successfully";
                }
                else if (vIntResult == "1")
                {
                    pMessage = "Unspecified error";
                }
                else if (vIntResult == "2")
                {
                    pMessage = "Illegal device address";
                }
                else if (vIntResult == "3")
                {
                    pMessage = "Illegal Command Code";
                }
                else if (vIntResult == "4")
                {
                    pMessage = "Room is in use - Someone else is currently carrying out an operation on one of the rooms specified in the Command Message, either via the PMS or directly from the VingCard User Interface";
                }
                else if (vIntResult == "5")
                {
                    pMessage = "Device is busy - The VingCard workstation / unit that was asked to carry out the Command has a user logged in";
                }
                else if (vIntResult == "6")
                {
                    pMessage = "Cannot make more cards for room - The limit for number of guests in a room has been reached. For 2800 this is 5. For other VingCard systems there is no fixed limit";
                }
                else if (vIntResult == "7")
                {
                    pMessage = "Key Code already in use";
                }
                else if (vIntResult == "8")
                {
                    pMessage = "Device time-out - VingCard could not carry out the Command. This might be due to a problem reading from or writing to the encoder";
                }
                else if (vIntResult == "9")
                {
                    pMessage = "Room not occupied - An attempt was made to remove a guest from or add a guest to an unoccupied room";
                }
                else if (vIntResult == "R")
                {
                    // Single-letter results name the message field that the interface rejected.
                    // For example, "D" points at the arrival field built from ArrivalDate and ETA.
                    pMessage = "Error with R Field or L Field - Either the room does not exist or the syntax is incorrect";
                }
                else if (vIntResult == "D")
                {
                    pMessage = "Error with D Field - Either the date does not exist or the syntax is incorrect";
                }
                else if (vIntResult == "O")
                {
                    pMessage = "Error with O Field - Either the date does not exist or the syntax is incorrect";
                }
                else if (vIntResult == "T")
                {
                    pMessage = "Error with T Field - Either the User Type (also known as Keycard Type) does not exist or the syntax is incorrect";
                }
                else if (vIntResult == "U")
                {
                    pMessage = "Error with U Field - Either the User Group does not exist or the syntax is incorrect";
                }
                else if (vIntResult == "J")
                {
                    pMessage = "Error with J field";
                }
                else if (vIntResult == "S")
                {
                    pMessage = "Error with S field";
                }
                else if (vIntResult == "V")
                {
                    pMessage = "Error with V field";
                }
                else
                {
                    pMessage = "Unknown Result (" + vIntResult + ")";
                }
            }
            catch (Exception ex)
            {
                // If sending throws, vIntResult keeps its initial empty string, so the method
                // returns false with the exception text. The inner exception's message is appended
                // after a blank line.
                pMessage = ex.Message;

                if (ex.InnerException != null)
                {
                    pMessage = pMessage + "\n\n" + ex.InnerException.Message;
                }
            }

            // Success is decided from the raw code rather than from the message text.
            if (vIntResult == "0")
            {
                functionReturnValue = true;
            }
            else
            {
                functionReturnValue = false;
            }

            return functionReturnValue;
        }

        #endregion

        //Pad the string with nulls
        private static string addNullText(string pText, int pLength)
        {
            // Right-pads with null characters up to pLength. A longer text is returned unchanged
            // and not cut to length.
            return pText.PadRight(pLength, '\0');
        }

        //Marshall the structures to send via the socket 
        private static byte[] StructureToByteArray(object anything)
        {
            // Copies a struct into unmanaged memory and back out as a byte array of its marshalled
            // size. For SPMSifHdr that is 18 bytes, as fixed by its StructLayout.
            int size = Marshal.SizeOf(anything);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(anything, buffer, false);
            byte[] bytes = new byte[size];
            Marshal.Copy(buffer, bytes, 0, size);
            Marshal.FreeHGlobal(buffer);
            return bytes;
        }

        //Unmarshall the received bytearray into the structure for easy readability
        private static object ByteArrayToStructure(byte[] rawdatas, object anything)
        {
            // Returns null when the byte array is shorter than the struct's marshalled size. Bytes
            // beyond that size are ignored, and the result must be cast to the struct type.
            int rawsize = Marshal.SizeOf(anything);
            if (rawsize > rawdatas.Length)
                return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawdatas, 0, buffer, rawsize);
            object retobj = Marshal.PtrToStructure(buffer, anything.GetType());
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }

        #endregion

        #region "Enums" 
        /// <summary>
        /// The declaration order matters for getFunction. From Register onward the members map to
        /// codes "1" to "12" in the same order as MessageCommands.
        /// </summary>
        private enum Functions
        {
            Connect,
            Disconnect,
            Wait,
            Register,
            Unregister,
            EncodeLocal,
            EncodeRemote,
            ReturnKeycode,
            GetUsergroups,
            GetDefaultUsergroup,
            GetKeycardtypes,
            GetDefaultKeycardtype,
            GetPMSAddress,
            ShutdownVision,
            VerifyKeycode
        }
        /// <summary>
        /// The members map to the letter codes produced by getCommand.
        /// </summary>
        private enum Commands
        {
            CheckInGuest,
            CheckOutGuest,
            ChangeGuestStatus,
            ReplaceGuestCard,
            VerifyGuestCard,
            ReplaceGuesUserID,
            PreCheckInGuest,
            AddGuest,
            CheckOutOldCheckInNew,
            WriteToCard,
            CheckOutAll
        }
        #endregion

        #region "getFunction"

        /// <summary>
        /// Connect, Disconnect and Wait become lowercase words, and every other member becomes a
        /// numeric code. For example, EncodeRemote gives "4", which selects the guest-field branch
        /// in sendData.
        /// </summary>
        private static string getFunction(Functions pFunction)
        {
            string functionReturnValue = "";
            switch (pFunction)
            {
                case Functions.Connect:
                    functionReturnValue = "connect";
                    break;
                case Functions.Disconnect:
                    functionReturnValue = "disconnect";
                    break;
                case Functions.Wait:
                    functionReturnValue = "wait";
                    break;
                case Functions.Register:
                    functionReturnValue = "1";
                    break;
                case Functions.Unregister:
                    functionReturnValue = "2";
                    break;
                case Functions.EncodeLocal:
                    functionReturnValue = "3";
                    break;
                case Functions.EncodeRemote:
                    functionReturnValue = "4";
                    break;
                case Functions.ReturnKeycode:
                    functionReturnValue = "5";
                    break;
                case Functions.GetUsergroups:
                    functionReturnValue = "6";
                    break;
                case Functions.GetDefaultUsergroup:
                    functionReturnValue = "7";
                    break;
                case Functions.GetKeycardtypes:
                    functionReturnValue = "8";
                    break;
                case Functions.GetDefaultKeycardtype:
                    functionReturnValue = "9";
                    break;
                case Functions.GetPMSAddress:
                    functionReturnValue = "10";
                    break;
                case Functions.ShutdownVision:
                    functionReturnValue = "11";
                    break;
                case Functions.VerifyKeycode:
                    functionReturnValue = "12";
                    break;
            }
            return functionReturnValue;
        }
        #endregion

        #region "getCommand"
        /// <summary>
        /// Each member maps to one letter, apart from CheckOutAll, which maps to "!".
        /// </summary>
        private static string getCommand(Commands pCommand)
        {
            string functionReturnValue = "";
            switch (pCommand)
            {
                case Commands.CheckInGuest:
                    functionReturnValue = "A";
                    break;
                case Commands.CheckOutGuest:
                    functionReturnValue = "B";
                    break;
                case Commands.ChangeGuestStatus:
                    functionReturnValue = "C";
                    break;
                case Commands.ReplaceGuestCard:
                    functionReturnValue = "D";
                    break;
                case Commands.VerifyGuestCard:
                    functionReturnValue = "E";
                    break;
                case Commands.ReplaceGuesUserID:
                    functionReturnValue = "F";
                    break;
                case Commands.PreCheckInGuest:
                    functionReturnValue = "G";
                    break;
                case Commands.AddGuest:
                    functionReturnValue = "H";
                    break;
                case Commands.CheckOutOldCheckInNew:
                    functionReturnValue = "I";
                    break;
                case Commands.WriteToCard:
                    functionReturnValue = "W";
                    break;
                case Commands.CheckOutAll:
                    functionReturnValue = "!";
                    break;
            }
            return functionReturnValue;
        }
        #endregion

        #region "Sentry (New Protocol)"
        /// <summary>
        /// Numbering starts at 1, so each value equals the numeric code that getFunction gives the
        /// matching Functions member. For example, PMSifEncodeKcdRmt is 4, just as EncodeRemote
        /// gives "4".
        /// </summary>
        private enum MessageCommands
        {
            PMSifRegister = 1,
            PMSifUnregister,
            PMSifEncodeKcdLcl,
            PMSifEncodeKcdRmt,
            PMSifReturnKcdLcl,
            PMSifGetUserGroups,
            PMSifGetDefUserGroup,
            PMSifGetKeycardTypes,
            PMSifGetDefKeycardType,
            PMSifGetAddress,
            PMSifShutdownVision,
            PMSIfVerifyKcdLcl
        }

        /// <summary>
        /// This is an 18-byte packed header: two 4-byte synch words, a 2-byte version at offset 8,
        /// then the command and body size. The 2-byte version leaves the later 4-byte fields at
        /// unaligned offsets 10 and 14.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 18, Pack = 1)]
        private struct SPMSifHdr
        {
            [FieldOffset(0)]
            public UInt32 ui32Synch1;   // 4  Synch one value
            [FieldOffset(4)]
            public UInt32 ui32Synch2;    // 4  Synch two value
            [FieldOffset(8)]
            public UInt16 ui16Version;   // 2  Version number
            [FieldOffset(10)]
            public UInt32 ui32Cmd;   // 4  message command
            [FieldOffset(14)]
            public UInt32 ui32BodySize;   // 4  Body size
        }

        /// <summary>
        /// Header followed by two 20-byte text fields and a 4-byte return value: 18 + 20 + 20 + 4 =
        /// 62 bytes. Fixed buffers require the struct to be unsafe.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 62, Pack = 1)]
        private unsafe struct SPMSifRegisterMsg
        {
            [FieldOffset(0)]
            public SPMSifHdr hdr1;
            [FieldOffset(18)]
            public fixed byte szLisence[20];  // 20 License
            [FieldOffset(38)]
            public fixed byte szApplName[20];  // 20 Application name
            [FieldOffset(58)]
            public int nRet;     // 4  Return value
        }

        /// <summary>
        /// Header plus the 4-byte return value: 18 + 4 = 22 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 22, Pack = 1)]
        private struct SPMSifUnregisterMsg
        {
            [FieldOffset(0)]
            public SPMSifHdr hdr1;
            [FieldOffset(18)]
            public int nRet;     // 4  Return value
        }

        /// <summary>
        /// Header, a 1-byte field, a 512-byte data block, then small fields and three operator name
        /// fields: 18 + 1 + 512 + 3 + 3 + 4 + 10 + 16 + 16 = 583 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 583, Pack = 1)]
        private unsafe struct SPMSifEncodeKcdRmtMsg
        {
            [FieldOffset(0)]
            public SPMSifHdr hdr1;
            [FieldOffset(18)]
            public fixed byte ff[1];
            [FieldOffset(19)]
            public fixed byte Dta[512];
            [FieldOffset(531)]
            public fixed byte dd[3];
            [FieldOffset(534)]
            public fixed byte ss[3];
            [FieldOffset(537)]
            public fixed byte Debug[4];
            [FieldOffset(541)]
            public fixed byte szOpID[10];
            [FieldOffset(551)]
            public fixed byte szOpFirst[16];
            [FieldOffset(567)]
            public fixed byte szOpLast[16];
        }

        /// <summary>
        /// Fills hdr in place through ref, so the caller's struct, including one nested in a
        /// message struct, receives the values.
        /// </summary>
        private static void SetHeader(MessageCommands pCommand, ref SPMSifHdr hdr)
        {

            hdr.ui32Synch1 = 0x55555555;

            hdr.ui32Synch2 = 0xAAAAAAAA;

            hdr.ui16Version = 0x0001;

            hdr.ui32Cmd = (UInt32)pCommand;

            // The body size is the full message size minus the header. For example, register gives
            // 62 − 18 = 44, unregister 22 − 18 = 4, and remote encode 583 − 18 = 565.
            hdr.ui32BodySize = (UInt32)GetSize(pCommand);
            hdr.ui32BodySize -= (UInt32)Marshal.SizeOf(hdr);
        }

        /// <summary>
        /// Only register, unregister and remote encode have a size here. Every other command gives
        /// 0.
        /// </summary>
        private static int GetSize(MessageCommands pCommand)
        {
            int functionReturnValue = 0;
            switch (pCommand)
            {
                case MessageCommands.PMSifRegister:
                    functionReturnValue = Marshal.SizeOf(new SPMSifRegisterMsg());
                    break;
                case MessageCommands.PMSifUnregister:
                    functionReturnValue = Marshal.SizeOf(new SPMSifUnregisterMsg());
                    break;
                case MessageCommands.PMSifEncodeKcdRmt:
                    functionReturnValue = Marshal.SizeOf(new SPMSifEncodeKcdRmtMsg());
                    break;
            }
            return functionReturnValue;
        }
        #endregion
    }
        /// <summary>
        /// Whiley the web.config is used for configurations in the case of a web, this is the case for Windows
        /// </summary>
        public static class WebConfigManager
        {

            /// <summary>
            /// The setting is read from AppSettings on each access rather than cached, so changes
            /// loaded into the configuration are picked up on the next read.
            /// </summary>
            public static string Download_Path
            {
                get { return Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["Download_Path"]); }
            }
        }
    }
