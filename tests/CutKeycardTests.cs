using System;
using System.Net.Sockets;
using CutKeycard;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Structs;
using Microsoft.Win32;
using Stubs;
using Wrapper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Cuts cards against the stand-ins of the VingCard PMS interface and of the product's API.
    /// </summary>
    public class CutKeycardTests : HostedTest, IDisposable
    {
        readonly int mApiPort = Recorder.FreePort(), mVingCardPort = Recorder.FreePort();
        readonly ApiStandIn mApi;
        readonly VingCardStandIn mVingCard;

        public CutKeycardTests()
        {
            mApi = new ApiStandIn(mApiPort);
            mApi.Start();
            mVingCard = new VingCardStandIn(mVingCardPort, "LIC-1", new[] { "101", "102" });
            mVingCard.Start();
            // The variable is process-wide, and HostedServices.GetEnvironmentVariable reads it for
            // ConnType.SEMPERAPI, so the key-card-created PUT lands in mApi's store.
            Environment.SetEnvironmentVariable("SEMPERAPI", "http://127.0.0.1:" + mApiPort);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SEMPERAPI", null);
            // Removes the key that the registry test writes for venue 912; the false argument
            // makes this do nothing when the key was never created.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Lordalia\LO" + Card().VenueID, false);
            mApi.Stop();
            mVingCard.Stop();
        }

        KeyCardInfo Card() => new KeyCardInfo
        {
            ReservationID = 77,
            ArrivalDate = "2026-03-05",
            ETA = "14:30",
            DepartureDate = "2026-03-08",
            ETD = "10:00",
            ContactFirstName = "Ana",
            ContactLastName = "Silva",
            ProductName = "101",
            VenueID = "912",
            KeyCardDeviceID = "04",
            KeyCardHostName = "127.0.0.1",
            KeyCardPortNumber = mVingCardPort,
            KeyCardProvider = 2,
            KeyCardLicenseCode = "LIC-1",
            KeyCardApplicationName = "FrontDesk",
            KeyCardUserGroup = "Guests",
            KeyCardUserType = "Guest"
        };

        bool? KeyCardCreated(KeyCardInfo pCard)
        {
            try
            {
                return new CommunicationWrapper(APIs.SEMPERAPI, "http://127.0.0.1:" + mApiPort, 912, false).Get<bool>("api/Reservations/" + pCard.ReservationID + "/KeyCardCreated");
            }
            catch (Exception)
            {
                return null; // nothing stored
            }
        }

        [Fact]
        public void CheckInGuest_CutsTheCard_AndMarksTheReservation()
        {
            // An empty string is success. The expected line traces Card(): room 101 from
            // ProductName, the times from ArrivalDate with ETA and DepartureDate with ETD, encoder
            // 04 equal to KeyCardDeviceID, and track 2 carrying ReservationID 77.
            Assert.Equal("", SolberexVingCardInterface.CheckInGuest(Card()));
            Assert.Equal("Card cut: room 101, guest Ana Silva, from 2026-03-05 14:30 to 2026-03-08 10:00, encoder 04, track 2 reservation 77", Assert.Single(mVingCard.Cards));
            Assert.True(KeyCardCreated(Card()));
        }

        [Fact]
        public void CheckInGuest_TakesTheEncoderAndTrack3OnlyFromTheRegistry()
        {
            using (RegistryKey lKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Lordalia\LO912"))
            {
                lKey.SetValue("VingCardID", "07");
                lKey.SetValue("VingCardTrack3Only", "True");
            }
            Assert.Equal("", SolberexVingCardInterface.CheckInGuest(Card()));
            Assert.Equal("Card cut: room 101, guest Ana Silva, from 2026-03-05 14:30 to 2026-03-08 10:00, encoder 07", Assert.Single(mVingCard.Cards));
        }

        [Fact]
        public void CheckInGuest_DoesNothingWithoutAReservationOrAnActiveProvider_AndRefusesARecut()
        {
            KeyCardInfo lNoReservation = Card();
            lNoReservation.ReservationID = 0;
            KeyCardInfo lInactive = Card();
            lInactive.KeyCardApplicationName = "";
            KeyCardInfo lCut = Card();
            lCut.KeyCardCreated = true;

            Assert.Equal("", SolberexVingCardInterface.CheckInGuest(lNoReservation));
            Assert.Equal("", SolberexVingCardInterface.CheckInGuest(lInactive));
            Assert.Equal("Re-cut of key cards not permitted.", SolberexVingCardInterface.CheckInGuest(lCut));
            Assert.Empty(mVingCard.Log);

            // With duplicates allowed, a card that is already marked created is cut again.
            lCut.AllowDuplicateKeyCards = true;
            Assert.Equal("", SolberexVingCardInterface.CheckInGuest(lCut));
            Assert.Single(mVingCard.Cards);
        }

        [Fact]
        public void CheckInGuest_WithAWrongOrNoLicence_IsAnUnspecifiedErrorAndCutsNothing()
        {
            KeyCardInfo lCard = Card();
            lCard.KeyCardLicenseCode = "LIC-2";
            Assert.Equal("Unspecified error", SolberexVingCardInterface.CheckInGuest(lCard));
            for (int i = 0; i < 50 && mVingCard.Log.Count < 2; i++) System.Threading.Thread.Sleep(20);
            Assert.Equal(new[] { "Register 1", "Disconnected" }, mVingCard.Log);
            Assert.Null(KeyCardCreated(lCard));

            // Provider 3 needs no licence: an empty one is sent.
            lCard.KeyCardProvider = 3;
            lCard.KeyCardLicenseCode = null;
            Assert.Equal("Unspecified error", SolberexVingCardInterface.CheckInGuest(lCard));
            Assert.Equal("Register 1", mVingCard.Log[2]);
        }

        [Fact]
        public void CheckInGuest_ARejectedField_GivesItsMessage_AndStillUnregistersAndDisconnects()
        {
            KeyCardInfo lCard = Card();
            lCard.ProductName = "999";
            Assert.Equal("\nError with R Field or L Field - Either the room does not exist or the syntax is incorrect", SolberexVingCardInterface.CheckInGuest(lCard));
            for (int i = 0; i < 50 && mVingCard.Log.Count < 4; i++) System.Threading.Thread.Sleep(20);
            // Unregister is still sent after the rejected encode and before the disconnect, and no
            // flag is stored.
            Assert.Equal(new[] { "Register 0", "EncodeRemote R", "Unregister 0", "Disconnected" }, mVingCard.Log);
            Assert.Null(KeyCardCreated(lCard));
        }

        [Fact]
        public void CheckInGuest_WithNoVingCardServer_GivesTheConnectFailure()
        {
            KeyCardInfo lCard = Card();
            lCard.KeyCardPortNumber = Recorder.FreePort();
            // The expected text comes from a direct connect to the same unused port, so it matches
            // the platform's own wording. CheckInGuest returns that message instead of throwing.
            string lRefused = Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", lCard.KeyCardPortNumber)).Message;
            Assert.Equal(lRefused, SolberexVingCardInterface.CheckInGuest(lCard));
        }

        [Fact]
        public void KeyCardActive_FollowsEachProvidersRules()
        {
            var lHostOnly = new KeyCardInfo { KeyCardHostName = "127.0.0.1" };
            // Sets provider and port on the object it is given. lHostOnly is reused across calls,
            // but both fields are set again on every call.
            bool Active(int pProvider, int pPort, KeyCardInfo pCard)
            {
                pCard.KeyCardProvider = pProvider;
                pCard.KeyCardPortNumber = pPort;
                return SolberexVingCardInterface.KeyCardActive(pCard);
            }

            // The cases give these rules. Provider 1 needs a host and a port above 0. Provider 2
            // also needs a licence and more of what Card() holds than a host. Provider 3 ignores
            // port and licence but needs more than a host. Providers 4 and 5 are active with only
            // a host and port 0. Providers 0 and 6 are never active here, and provider 1 fails
            // without a host.
            Assert.False(Active(0, 1, Card()));
            Assert.True(Active(1, 1, lHostOnly));
            Assert.False(Active(1, 0, lHostOnly));
            Assert.True(Active(2, 1, Card()));
            Assert.False(Active(2, 1, lHostOnly));
            Assert.False(Active(2, 0, Card()));
            KeyCardInfo lNoLicence = Card();
            lNoLicence.KeyCardLicenseCode = null;
            Assert.False(Active(2, 1, lNoLicence));
            Assert.True(Active(3, 0, lNoLicence));
            Assert.False(Active(3, 0, lHostOnly));
            Assert.True(Active(4, 0, lHostOnly));
            Assert.True(Active(5, 0, lHostOnly));
            Assert.False(Active(6, 1, Card()));
            Assert.False(Active(1, 1, new KeyCardInfo()));
        }

        [Fact]
        public void DownloadPath_IsTheAppSetting()
        {
            // Expects the Download_Path setting of the test configuration.
            Assert.Equal("/var/tmp/downloads", WebConfigManager.Download_Path);
        }
    }
}
