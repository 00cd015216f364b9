/*
 * Declares what a traditional MRT field carries: its field definition, its position, the
 * traditional record that owns it and a read-only list of MRT test results.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
	using System.Collections.Generic;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

	public interface ITraditionalFieldMrt
	{
		FieldDef FieldDef
		{
			get;
			set;
		}

		uint FieldPosition
		{
			get;
			set;
		}

		ITraditionalRecordMrt ParentRecord
		{
			get;
			set;
		}

		/// <summary>
		/// Only a getter is declared, so callers may add to or read the list but cannot replace it
		/// through this interface.
		/// </summary>
		List<ResultMrt> ResultsMrt { get; }
	}
}
