/*
 * Serializable value for one product, with status, type and location ids and names. Its colours
 * are plain strings, unlike the System.Drawing.Color properties on NodeInfo, so no colour parsing
 * happens here.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public struct HousekeepingItem
    {
        public Int32 ProductID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Int32 ProductStatusID { get; set; }

        public string BackgroundColor { get; set; }
        public string ForeColor { get; set; }
        
        public Int32 LocationID { get; set; }
        public string LocationName { get; set; }
        public Int32 ProductTypeID { get; set; }
    }
}
