/*
 * Describes one slip to print as a class: printer name, slip name and text, a raw-print flag, a
 * queue ID and a slip type.
 */
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Structs
{
	public class SlipDataStruct
	{
		public string PrinterName { get; set; }
		public string SlipName { get; set; }
		public string SlipText { get; set; }
		public bool PrintRaw { get; set; }
		public int SlipQueueID { get; set; }
		public SlipTypes SlipType { get; set; }
	}
}
