namespace Infrastructure.Common.Structs
{
    /// <summary>
    /// Unlike the other records here, this one is not marked Serializable, so BinaryFormatter
    /// cannot serialize it or anything that contains it.
    /// </summary>
    public struct Location
    {
        /// <summary>
        /// Used to set the Location
        /// within an organization for every
        /// BRAMEVIACore Company/Group
        /// </summary>
        public int LocationID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
