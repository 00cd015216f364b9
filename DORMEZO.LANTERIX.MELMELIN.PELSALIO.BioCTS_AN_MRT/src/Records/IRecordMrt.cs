/*
 * Declares the shared contract for MRT records. It combines the library's record, statistics,
 * field-definition and testable contracts with MRT config, a tester, a utility helper and the
 * parent transaction. It also declares lookups for the closest common parent of a set of field
 * definitions and for the transaction type.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records
{
	using System.Collections.Generic;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;

	public interface IRecordMrt : IRecord, IReportStats, IContainsFieldDefs, ITestable
	{
		MrtConfig Config { get; }

		object GetClosestCommonParent(IEnumerable<string> fieldDefs);

		/// <summary>
		/// Returns the found state as a bool and the value through the out parameter.
		/// </summary>
		bool GetTypeOfTransaction(out string str);

		RecordMrtTester RecordMrtTester { get; }

		RecordMrtUtils RecordMrtUtils { get; }

		ITransactionMrt ParentTx { get; }
	}
}
