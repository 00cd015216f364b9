/*
 * Defines record type 12 as a FutureRecord with a fixed description and type number. Fields pass
 * through Refine unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12
{
	public class Type12 : FutureRecord
	{
		public Type12()
		{
			base.Description = "Dental record data (future addition to the standard)";
			// Both the record type and the type number are set to 12.
			base.RecordType= base.RecordTypeNumber= 12;
		}
		public Type12(byte[] input) : this()
		{
			base.Data = input;
		}
		/// <summary>
		/// The given field object is returned as is, so no field-specific class is applied to this
		/// record.
		/// </summary>
		public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField Refine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.TaggedField field)
		{
			var fieldNumber = field.FieldNumber;
			return field;
		}
	}
}
