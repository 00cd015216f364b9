/*
 * Holds what parsing one tagged field yields: record type and field number as raw bytes and
 * numbers, item data grouped by subfield, and any invalid flags raised.
 */
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	public class ParsedTaggedFieldInfo
	{

		#region Attributes

		public uint FieldNumber = 0;
		public List<byte> FieldNumberRaw = new List<byte>();
		public List<List<byte[]>> InformationItemData = new List<List<byte[]>>();
		public List<Enumerations.eInvalidType> InvalidTypes = new List<Enumerations.eInvalidType>();
		public uint RecordType = 0;
		public Library.Classes.Result RecordTypeLeadingZeroResult = null;
		public List<byte> RecordTypeRaw = new List<byte>();

		#endregion
	}
}
