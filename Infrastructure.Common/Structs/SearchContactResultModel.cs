/*
 * Holds one contact search result, with ClientNo as an int and every other field, including
 * survey, blacklist and visit details, as a string.
 */
namespace Infrastructure.Common.Structs
{
    public struct SearchContactResultModel
    {
        public int ClientNo { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }
        public string IDNo { get; set; }   
        public string PassportNo { get; set; }
        public string CellNumber { get; set; }
        public string Surveys { get; set; } 
        public string BlackListed { get; set; } 
        public string LastVisited { get; set; } 
        /// <summary>
        /// Visits and LastVisited are strings, so sorting on them compares text, not numbers or
        /// dates.
        /// </summary>
        public string Visits { get; set; }   
        public string EmailAddress { get; set; }
    }
}
