/*
 * Helpers that pick field definitions from a transaction's field-definition processor. The
 * processor groups them under "T" for traditional or "X" for NIEM transactions. GetFieldDefOfTOT
 * locates the TOT definition, GetAllFieldDefs filters definitions by record type and by
 * record-type entries, and GetAllRecordFieldDefs returns only record-type entries.
 * TotMinMaxTestDescription formats the message text for TOT occurrence tests.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions
{
	using System.Collections.Generic;
	using System.Linq;

	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

	public class TransactionMrtUtils
	{
		public bool GetFieldDefOfTOT(ITransactionMrt tx, out FieldDef fldDef)
		{
			fldDef = null;

			// Looks in the traditional ("T") definitions, or the XML ("X") ones for a NIEM
			// transaction.
			if (tx.FldDefinitionsProcessor == null ||
				tx.FldDefinitionsProcessor.AllFieldDefsByTradXml == null)
			{
				return false;
			}

			List<FieldDef> tFields;
			// TryGetValue leaves tFields null when the key is absent, which the next check turns
			// into false.
			tx.FldDefinitionsProcessor.AllFieldDefsByTradXml.TryGetValue(tx is NiemTransactionMrt ? "X" : "T", out tFields);

			if (tFields == null)
			{
				return false;
			}

			// Takes the first definition in list order whose first mnemonic is "TOT". Definitions
			// without a mnemonic are skipped.
			fldDef = tFields
				.FirstOrDefault(
					fd =>
						fd.Ele_Mnemonic != null &&
						fd.Ele_Mnemonic.ValueFirstMnemonic == "TOT");

			return fldDef != null;
		}

		public string TotMinMaxTestDescription(
			System.ValueType present,
			System.ValueType expected,
			string tot,
			uint recType,
			string typeExpected = null)
		{
			// Example: present 2, expected 1, tot "ABC", recType 14 and typeExpected "Minimum"
			// give "For TOT type (ABC), the number of Record Type-14 present: 2, Minimum expected:
			// 1". With a null typeExpected the label is "Expected".
			return
				string.Format(
					"For TOT type " +
					"({3}), " +
					"the number of Record Type-{4} present: {0}, {1}: {2}",
					present,
					typeExpected == null
						? "Expected"
						: typeExpected + "" +
						  " expected",
					expected,
					tot,
					recType);
		}

		public List<FieldDef> GetAllFieldDefs(
			ITransactionMrt tx,
			bool omitRecordFieldDefs = true,
			uint? limitToRecordType = null)
		{
			if (tx == null)
			{
				return new List<FieldDef>();
			}

			if (tx.FldDefinitionsProcessor == null)
			{
				return new List<FieldDef>();
			}

			// Only the two concrete transaction types select a key. Any other ITransactionMrt gets
			// an empty list.
			string txmlType = tx is TraditionalTransactionMrt
				? "T"
				: tx is NiemTransactionMrt
					? "X"
					: null;

			if (txmlType == null)
			{
				return new List<FieldDef>();
			}

			List<FieldDef> fDefs;
			tx.FldDefinitionsProcessor.AllFieldDefsByTradXml.TryGetValue(txmlType, out fDefs);

			if (fDefs == null)
			{
				return new List<FieldDef>();
			}

			// When omitRecordFieldDefs is false and there is no record-type limit, the list
			// returned is the processor's own instance, not a copy.
			List<FieldDef> fDefsRSpecified = limitToRecordType == null
				? fDefs
				: fDefs.Where(
					fd => fd.Ele_FieldID.ValueRecordType == limitToRecordType)
					 .ToList();

			List<FieldDef> fieldDefsNoRecord =
				omitRecordFieldDefs
					? fDefsRSpecified.Where(
						fd =>
						fd.TypeIsRecordType() == false)
						.ToList()
					: fDefsRSpecified;

			return fieldDefsNoRecord;
		}

		public List<FieldDef> GetAllRecordFieldDefs(ITransactionMrt tx)
		{
			if (tx == null)
			{
				return new List<FieldDef>();
			}

			if (tx.FldDefinitionsProcessor == null)
			{
				return new List<FieldDef>();
			}

			List<FieldDef> fDefs;
			// Always reads the "T" definitions, whatever the transaction type.
			tx.FldDefinitionsProcessor.AllFieldDefsByTradXml.TryGetValue("T", out fDefs);

			if (fDefs == null)
			{
				return new List<FieldDef>();
			}

			return
				fDefs.Where(
					fd =>
					fd.TypeIsRecordType())
					.ToList();
		}
	}
}
