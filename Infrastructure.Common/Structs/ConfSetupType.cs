/*
 * Serializable value holding an id, a name, an active flag and an int display sequence.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public struct ConfSetupType
    {
        public int ConfSetupTypeID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public int DisplaySequence { get; set; }
    }    
}
