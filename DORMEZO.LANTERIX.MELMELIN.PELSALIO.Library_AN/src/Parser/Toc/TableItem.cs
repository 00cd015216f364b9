/*
 * Describes one record listed in a transaction's content table: its type, its byte length and an
 * identifier value, with two text forms for reports.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser.Toc
{
	public class TableItem
	{

		#region Locals

		private uint _idcOrCrc;
		private uint _length;
		private uint _recordType;

		#endregion

		#region Properties

		public uint IdcOrCrc { get { return _idcOrCrc; } set { _idcOrCrc = value; } }
		public uint Length { get { return _length; } set { _length = value; } }
		public uint RecordType { get { return _recordType; } set { _recordType = value; } }

		#endregion

		#region Public Constructors

		public TableItem()
		{
			// DEFAULTS
			RecordType = 0;
			Length = 0;
			IdcOrCrc = 0;
		}
		public TableItem(uint type, uint len, uint idc)
		{
			RecordType = type;
			Length = len;
			IdcOrCrc = idc;
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			// Record type 1 labels the value CRC and any other type labels it IDC; for example,
			// new TableItem(2, 500, 7) prints 'Type: 2 IDC: 7 Length: 500'.
			var key = RecordType == 1 ? "CRC" : "IDC";

			return string.Format("Type: {0} {1}: {2} Length: {3}",
			                     RecordType, key, IdcOrCrc, Length);
		}
		public string ToStringLengthOnly()
		{
			return string.Format("Type: {0} Length: {1}", RecordType, Length);
		}

		#endregion
	}
}
