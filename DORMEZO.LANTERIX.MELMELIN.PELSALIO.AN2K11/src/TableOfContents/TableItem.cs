/*
 * Holds one table-of-contents entry: a record type, a length, and a number whose label depends on
 * the type. ToString picks that label from the record type.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.TableOfContents
{
	/// <summary>An entry in the Table of Contents</summary>
	public class TableItem
	{
		#region ------ PROPERTIES ------
		public uint IdcOrCrc { get; set; }
		public uint Length { get; set; }
		public uint RecordType { get; set; }
		#endregion

		#region ------ CONSTRUCTORS ------
		public TableItem()
		{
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

		#region ------ METHODS ------

		public override string ToString()
		{
			// Record type 1 labels the number CRC and any other type uses IDC. For example, (1,
			// 200, 5) prints "Type: 1 CRC: 5 Length: 200".
			string idc = (RecordType==1) ? "CRC": "IDC";
			return string.Format("Type: {0} {1}: {2} Length: {3}", RecordType, idc, IdcOrCrc, Length);
		}
		#endregion
	}
}
