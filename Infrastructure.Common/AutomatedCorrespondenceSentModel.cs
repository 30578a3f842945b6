/*
 * Plain data record for one sent automated correspondence; its three ID fields default to -1 until
 * assigned.
 */
using System;

namespace Infrastructure.Common
{
    public class AutomatedCorrespondenceSentModel
    {
        public int LinkID { get; set; } = -1;
        public int ReservationID { get; set; } = -1;
        public int AutomateID { get; set; } = -1;
        public DateTime DateCreated { get; set; }
        public bool Saved { get; set; }
    }
}
