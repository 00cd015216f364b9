using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	/// <summary>
	/// The field layout a binary record is parsed with; an empty layout leaves the record unsplit.
	/// </summary>
	public class BinaryRecordParseTemplate
	{
		public BinaryRecordParseTemplate(uint recordType)
			: this(recordType, new List<BinaryFieldParseInfo>())
		{
		}

		public BinaryRecordParseTemplate(uint recordType, List<BinaryFieldParseInfo> binaryFieldLengths)
		{
			RecordType = recordType;
			BinaryFieldLengths = binaryFieldLengths;
		}

		public uint RecordType { get; private set; }
		public List<BinaryFieldParseInfo> BinaryFieldLengths { get; private set; }
	}
}
