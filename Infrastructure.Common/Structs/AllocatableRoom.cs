/*
 * Serializable class pairing a product id, name and description with a reservation flag; instances
 * are shared by reference.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public class AllocatableRoom
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool HasReservation { get; set; }
    }    
}
