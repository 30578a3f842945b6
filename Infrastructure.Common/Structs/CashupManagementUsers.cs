/*
 * Holds a date and an employee count, both as text, alongside a list of employee IDs.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Structs
{
    public struct CashupManagementUsers
    {
        public string Date { get; set; }
        public List<int> Employees { get; set; }
        public string EmployeeCount { get; set; }
    }
}
