/*
 * Declares the NIEM flavour of an MRT record. On top of IRecordMrt it adds a list of child
 * elements, a read-only field definition and a utility helper. It also adds settable links to its
 * NIEM parent transaction and record description, and a free-text details string.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
	using System.Collections.Generic;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc;

	public interface INiemRecordMrt : IRecordMrt
	{
		/// <summary>
		/// List of child elements.
		/// </summary>
		List<Element> Elements { get; set; }
		/// <summary>
		/// Get-only here, unlike ParentTransaction and RecordDesc, which callers may reassign.
		/// </summary>
		FieldDef FieldDef { get; }

		NiemRecordMrtUtils NiemRecordMrtUtils { get; }

		NiemTransactionMrt ParentTransaction { get; set; }
		RecordDesc RecordDesc { get; set; }

		string RecordDetails { get; set; }
	}
}
