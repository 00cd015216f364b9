/*
 * Builds record objects for binary record types, pairing each supported type with a fixed list of
 * field layouts. MakeRecord checks the type against RecordInfo.BinaryTypes and wraps unsupported
 * types as UnsupportedBinary. Otherwise it passes the bytes on with a template from
 * GetTemplateFromType. Types 3, 5 and 6 share one layout, while 4, 7 and 8 each have their own.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser
{
	public class RecordFactoryBinaryHistorical : IRecordFactory
	{
		#region Protected Attributes

		/// <summary>
		/// Supplies the set of binary record types, which both methods consult before choosing what
		/// to build.
		/// </summary>
		protected IRecordInfo RecordInfo;
		protected List<BinaryFieldParseInfo> Record3_5_6ParseInfo = new List<BinaryFieldParseInfo>
		{
			new BinaryFieldParseInfo(1, 4, false),
			new BinaryFieldParseInfo(2, 1, false),
			new BinaryFieldParseInfo(3, 1, false),

			new BinaryFieldParseInfo(4, 6, false),
			new BinaryFieldParseInfo(5, 1, false),

			new BinaryFieldParseInfo(6, 2, false),
			new BinaryFieldParseInfo(7, 2, false),

			new BinaryFieldParseInfo(8, 1, false),

			new BinaryFieldParseInfo(9)
		};
		/// <summary>
		/// Matches the 3/5/6 layout except that field 4 is listed six times with identical settings
		/// instead of once.
		/// </summary>
		protected List<BinaryFieldParseInfo> Record4ParseInfo = new List<BinaryFieldParseInfo>
		{
			new BinaryFieldParseInfo(1, 4, false),
			new BinaryFieldParseInfo(2, 1, false),
			new BinaryFieldParseInfo(3, 1, false),

			new BinaryFieldParseInfo(4, 1, false),
			new BinaryFieldParseInfo(4, 1, false),
			new BinaryFieldParseInfo(4, 1, false),
			new BinaryFieldParseInfo(4, 1, false),
			new BinaryFieldParseInfo(4, 1, false),
			new BinaryFieldParseInfo(4, 1, false),

			new BinaryFieldParseInfo(5, 1, false),

			new BinaryFieldParseInfo(6, 2, false),
			new BinaryFieldParseInfo(7, 2, false),

			new BinaryFieldParseInfo(8, 1, false),

			new BinaryFieldParseInfo(9)
		};
		/// <summary>
		/// Has only three entries; the last takes a single argument, as the closing entry of every
		/// layout here does.
		/// </summary>
		protected List<BinaryFieldParseInfo> Record7ParseInfo = new List<BinaryFieldParseInfo>
		{
			new BinaryFieldParseInfo(1, 4, false),
			new BinaryFieldParseInfo(2, 1, false),
			new BinaryFieldParseInfo(3)
		};
		protected List<BinaryFieldParseInfo> Record8ParseInfo = new List<BinaryFieldParseInfo>
		{
			new BinaryFieldParseInfo(1, 4, false),
			new BinaryFieldParseInfo(2, 1, false),
			new BinaryFieldParseInfo(3, 1, false),
			new BinaryFieldParseInfo(4, 1, false),

			new BinaryFieldParseInfo(5, 1, false),

			new BinaryFieldParseInfo(6, 2, false),
			new BinaryFieldParseInfo(7, 2, false),
			
			new BinaryFieldParseInfo(8)
		};

		#endregion

		#region Public Constructors

		public RecordFactoryBinaryHistorical(IRecordInfo recInfo)
		{
			RecordInfo = recInfo;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Types outside BinaryTypes, and binary types other than 3 to 8, get a template built from
		/// the record type alone.
		/// </summary>
		protected BinaryRecordParseTemplate GetTemplateFromType(uint recordType)
		{
			if(!RecordInfo.BinaryTypes.Contains(recordType))
			{
				return new BinaryRecordParseTemplate(recordType);
			}

			switch(recordType)
			{
				case 3:
				case 5:
				case 6:
					return new BinaryRecordParseTemplate(recordType, Record3_5_6ParseInfo);
				case 4:
					return new BinaryRecordParseTemplate(recordType, Record4ParseInfo);
				case 7:
					return new BinaryRecordParseTemplate(recordType, Record7ParseInfo);
				case 8:
					return new BinaryRecordParseTemplate(recordType, Record8ParseInfo);
				default:
					return new BinaryRecordParseTemplate(recordType);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Because the type is checked here first, GetTemplateFromType only receives types in
		/// BinaryTypes when called from this method; for example, type 4 yields a BinaryRecord
		/// built with Record4ParseInfo.
		/// </summary>
		public TraditionalRecord MakeRecord(uint recordType, byte[] input)
		{
			if(!RecordInfo.BinaryTypes.Contains(recordType))
			{
				return new UnsupportedBinary(input, recordType);
			}

			return new BinaryRecord(input, recordType, GetTemplateFromType(recordType));
		}

		#endregion
	}
}
