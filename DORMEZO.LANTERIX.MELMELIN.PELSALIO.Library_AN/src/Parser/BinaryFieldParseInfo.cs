namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	/// <summary>
	/// One entry of a binary record layout: a field number with its byte width, or, with the number
	/// alone, a field that takes the rest of the record.
	/// </summary>
	public class BinaryFieldParseInfo
	{
		public BinaryFieldParseInfo(uint fieldNumber)
		{
			FieldNumber = fieldNumber;
			ParseToEndOfRecord = true;
		}

		public BinaryFieldParseInfo(uint fieldNumber, uint fieldLength, bool isRepeating)
			: this(fieldNumber, fieldLength, fieldLength)
		{
			RepeatsToEndOfRecord = isRepeating;
		}

		public BinaryFieldParseInfo(uint fieldNumber, uint fieldLengthMin, uint fieldLengthMax)
		{
			FieldNumber = fieldNumber;
			FieldLengthMin = fieldLengthMin;
			FieldLengthMax = fieldLengthMax;
		}

		public uint FieldNumber { get; private set; }
		public uint FieldLengthMin { get; private set; }
		public uint FieldLengthMax { get; private set; }
		public bool ParseToEndOfRecord { get; private set; }
		public bool RepeatsToEndOfRecord { get; private set; }
	}
}
