/*
 * Declares what a NIEM field element exposes: its value as a string, with whitespace optionally
 * kept, plus its field number, field definition, owning record and record type.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

	public interface INiemFieldElementMrt
	{
		string GetValueString(bool preserveWhiteSpace = false);

		uint FieldNumber { get; set; }

		FieldDef FieldDef { get; set; }

		RecordElementMrt ParentRecord { get; set; }

		uint RecordType { get; set; }
	}
}
