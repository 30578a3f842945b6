using AzurePortal;
using Infrastructure.Common.Enums;
using System;
using Wrapper;

namespace CutKeycard
{
    /// <summary>
    /// What key cutting records in the product's API.
    /// </summary>
    public static class CutKeycardService
    {
        /// <summary>
        /// Marks the reservation's key card as created, at the SEMPERAPI address of the hosting
        /// setting. Failures reach the caller.
        /// </summary>
        public static void SetReservationKeyCardCreatedTrue(string pVenueID, int pReservationID)
        {
            new CommunicationWrapper(APIs.SEMPERAPI, HostedServices.GetEnvironmentVariable(HostedServices.ConnType.SEMPERAPI), Convert.ToInt32(pVenueID), false)
                .Put<bool>("api/Reservations/" + pReservationID + "/KeyCardCreated", true);
        }
    }
}
