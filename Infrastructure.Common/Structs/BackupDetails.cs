/*
 * Names a backup and carries two independent flags, onCloud and onLocal.
 */
namespace Infrastructure.Common.Structs
{
    public struct BackupDetails
    {
        public string BackupName { get; set; }
        public bool onCloud { get; set; }
        public bool onLocal { get; set; }
    }
};
