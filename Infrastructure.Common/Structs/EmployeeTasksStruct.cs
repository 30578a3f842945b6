/*
 * Pairs a type ID and name with an integer total.
 */
namespace Infrastructure.Common.Structs
{
    public struct EmployeeTasksStruct
    {
        public int TypeID { get; set; }
        public string Name { get; set; }
        public int Total { get; set; }
    }
}
