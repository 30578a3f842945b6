/*
 * Pairs a Saved flag with a ResultMessage string.
 */
using Infrastructure.Common.Models;

namespace Infrastructure.Common.Structs
{
    public struct RecipeCostingsResult
    {
        public bool Saved { get; set; }
        public string ResultMessage { get; set; }
    }
}
