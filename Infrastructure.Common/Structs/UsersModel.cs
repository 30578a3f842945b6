/*
 * Pairs a user ID and name with a selection flag.
 */
namespace Infrastructure.Common.Structs
{
    public struct UsersModel
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public bool UserSelected { get; set; }
    }
}
