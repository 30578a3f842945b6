// Example: cuts the guest key card of the reservation in the JSON file named on the command line,
// then reads back from the product's API (SEMPERAPI) whether the reservation's key card is created.
using System;
using System.IO;
using AzurePortal;
using CutKeycard;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Structs;
using Newtonsoft.Json;
using Wrapper;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            KeyCardInfo lKeyCard = JsonConvert.DeserializeObject<KeyCardInfo>(File.ReadAllText(args[0]));
            Console.WriteLine("KeyCardActive: " + SolberexVingCardInterface.KeyCardActive(lKeyCard));

            string lResult = SolberexVingCardInterface.CheckInGuest(lKeyCard);
            Console.WriteLine("CheckInGuest: \"" + lResult + "\"");

            var lApi = new CommunicationWrapper(APIs.SEMPERAPI, HostedServices.GetEnvironmentVariable(HostedServices.ConnType.SEMPERAPI), int.Parse(lKeyCard.VenueID), false);
            try
            {
                Console.WriteLine("KeyCardCreated: " + lApi.Get<bool>("api/Reservations/" + lKeyCard.ReservationID + "/KeyCardCreated"));
            }
            catch (Exception ex)
            {
                Console.WriteLine("KeyCardCreated: " + ex.Message);
            }
        }
    }
}
