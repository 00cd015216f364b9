/*
 * Builds the effective TOT record lists for one document, keyed by TOT string, by layering the
 * document over an optional parent processor's linked result. The constructor gathers the
 * document's RemoveRow elements and its own records. LinkToParent then copies the parent's linked
 * lists, strips the records that those removals match, and merges in the document's records,
 * replacing duplicates and carrying their update history forward. The linked map is finally
 * consolidated into per-record-type min/max requirements, which ReportContentSummary formats as
 * text. A parent must be fully constructed first, because a child reads the parent's
 * TOTRecordsLinked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords
{
	[Serializable]
	public class TOTRecordsDocumentProcessor : IMrtDocumentProcessor
	{
		private TOTRecordsDocument _document;
		public TOTRecordsDocument Document
		{
			get { return _document; }
			protected set { _document = value; }
		}

		public bool IsBase
		{
			// True with no parent, or when the parent's linked map is null or empty; nothing is
			// then inherited and RemoveRows are never applied.
			get { return ParentProcessor == null || ParentProcessor.TOTRecordsLinked == null || ParentProcessor.TOTRecordsLinked.Count == 0; }
		}

		private TOTRecordsDocumentProcessor _parentProcessor;
		public TOTRecordsDocumentProcessor ParentProcessor
		{
			get { return _parentProcessor; }
			protected set { _parentProcessor = value; }
		}

		private List<RemoveRow> _removeRows;
		public List<RemoveRow> RemoveRows
		{
			get { return _removeRows; }
			protected set { _removeRows = value; }
		}

		private List<TOTRecord> _removedFromParent;
		public List<TOTRecord> RemovedFromParent
		{
			get { return _removedFromParent; }
			protected set { _removedFromParent = value; }
		}

		private Dictionary<string, List<TOTRecord>> _totRecordsInCurrentDocument;
		public Dictionary<string, List<TOTRecord>> TOTRecordsInCurrentDocument
		{
			get { return _totRecordsInCurrentDocument; }
			protected set { _totRecordsInCurrentDocument = value; }
		}

		private Dictionary<string, List<TOTRecord>> _totRecordsLinked; 
		public Dictionary<string, List<TOTRecord>> TOTRecordsLinked
		{
			get { return _totRecordsLinked; }
			protected set { _totRecordsLinked = value; }
		}

		private Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>> _totRecordsLinked_ReqsConsolidated; 
		public Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>> TOTRecordsLinked_ReqsConsolidated
		{
			get { return _totRecordsLinked_ReqsConsolidated; }
			protected set { _totRecordsLinked_ReqsConsolidated = value; }
		}

		public TOTRecordsDocumentProcessor(TOTRecordsDocument document, TOTRecordsDocumentProcessor parentProcessor = null)
		{
			// A null document leaves every collection null, so a later ReportContentSummary prints
			// "No TOTRecords found."
			if(document == null)
				return;

			Document = document;
			ParentProcessor = parentProcessor;

			TOTRecordsInCurrentDocument = new Dictionary<string, List<TOTRecord>>();
			TOTRecordsLinked = new Dictionary<string, List<TOTRecord>>();
			TOTRecordsLinked_ReqsConsolidated = new Dictionary<string, Dictionary<uint, TOTRecordMinMaxConsolidated>>();

			if (Document != null && Document.TOTRecords != null && Document.TOTRecords.ValidMrtSubElementsPresent != null)
			{
				// Only removals that parsed as valid sub-elements are collected.
				RemoveRows = Document.TOTRecords.ValidMrtSubElementsPresent.OfType<RemoveRow>().ToList();
			}
			else
			{
				RemoveRows = new List<RemoveRow>();
			}
			RemovedFromParent = new List<TOTRecord>();

			// Order matters: the document's records must be gathered before linking, and
			// consolidation needs the finished linked map.
			RefineCurrentDocument();
			LinkToParent();

			TOTRecordsLinked_ReqsConsolidated = TOTRecordMinMaxConsolidated.GenerateConsolidatedRequirements(TOTRecordsLinked);
		}

		protected void LinkToParent()
		{
			if (IsBase)
			{
				// The linked map becomes the same dictionary object as
				// TOTRecordsInCurrentDocument, not a copy.
				TOTRecordsLinked = TOTRecordsInCurrentDocument;
				return;
			}

			// Start from a copy of the parent's linked records.
			TOTRecordsLinked = new Dictionary<string, List<TOTRecord>>();
			foreach (var kvp in ParentProcessor.TOTRecordsLinked)
			{
				// Each list is copied, so removals and replacements below leave the parent's lists
				// intact, though the TOTRecord objects are shared.
				TOTRecordsLinked[kvp.Key] = new List<TOTRecord>(kvp.Value);
			}

			// Remove from any lists
			foreach (var remove in RemoveRows)
			{
				string key = remove.Ele_TOT.Value;
				bool parentHasTot = TOTRecordsLinked.ContainsKey(key);
				if (!parentHasTot)
					continue;

				var listDeposits = TOTRecordsLinked[key];
				// Every match in the list for that TOT key is removed, not just the first. ToList
				// builds the list before removal begins, so the list being changed is not
				// enumerated while it changes.
				var collectDeposits = listDeposits.Where(c => remove.EqualToTOTRecord(c, true)).ToList();

				foreach (var collect in collectDeposits)
				{
					listDeposits.Remove(collect);
					RemovedFromParent.Add(collect);
				}
			}

			// Merge all child records.
			foreach (var kvpTOT_ListDeposits in TOTRecordsInCurrentDocument)
			{
				var key = kvpTOT_ListDeposits.Key;

				// add to current list
				if (TOTRecordsLinked.ContainsKey(key))
				{
					foreach (var totRec in kvpTOT_ListDeposits.Value)
					{
						// If we already have a duplicate record,
						// replace it with the current one, otherwise add it.
						TOTRecord totR = TOTRecordsLinked[key].FirstOrDefault(totR1 => totR1.Duplicate(totRec, true));
						// Only the first duplicate is replaced, and the new record takes the old
						// one's update info into its history.
						if (totR != null)
						{
							totRec.UpdateInfo.UpdateHistoryWithPreviousInfo(totR.UpdateInfo);
							TOTRecordsLinked[key].Replace(totR, totRec);
						}
						else
						{
							TOTRecordsLinked[key].Add(totRec);
						}
					}

					// A key that is new to the linked map skips this branch and takes the
					// document's own list object rather than a copy.
					continue;
				}

				// Or add new list
				TOTRecordsLinked[key] = kvpTOT_ListDeposits.Value;
			}
		}

		protected void RefineCurrentDocument()
		{
			// Copies each key-to-list entry from the document by reference, so these lists are
			// shared with Document.TOTRecords.TOTRecordList.
			TOTRecordsLinked = new Dictionary<string, List<TOTRecord>>();

			if (Document == null || Document.TOTRecords == null || Document.TOTRecords.TOTRecordList == null)
				return;

			foreach (var kvp in Document.TOTRecords.TOTRecordList)
			{
				TOTRecordsInCurrentDocument[kvp.Key] = kvp.Value;
			}
		}

		/// <summary>
		/// Instance form of the static DocumentType, giving the TOTRecords element name.
		/// </summary>
		public string DocumentTypeName()
		{
			return DocumentType();
		}

		public string ReportContentSummary(bool reportHistory = false)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine(StringMarkup.LineBreakEmbeddedTitle("Consolidated TOT Record Type Requirements Report", '.', 80u));

			if (TOTRecordsLinked_ReqsConsolidated != null)
			{
				foreach (var kvpTOT_RequirementsGart in TOTRecordsLinked_ReqsConsolidated)
				{
					// One heading per TOT key, then a Min/Max line for each record type
					// consolidated under it.
					sb.AppendLine(string.Format("*TOT {0}*", kvpTOT_RequirementsGart.Key));

					foreach (var kvpCollectionType_ListReq in kvpTOT_RequirementsGart.Value)
					{
						sb.Append(String.Format("Record Type-{0}. Min={1}, Max={2}", kvpCollectionType_ListReq.Key, kvpCollectionType_ListReq.Value.Min, kvpCollectionType_ListReq.Value.Max));
						// Several records with the same TOT and record number add a count and a
						// comma-separated list of their names.
						if (kvpCollectionType_ListReq.Value.TOTRecords.Count > 1)
						{
							sb.AppendLine(string.Format(" **{0} entries with same TOT and Record Number were consolidated**", (kvpCollectionType_ListReq.Value.TOTRecords.Count)));
							sb.Append(string.Format("{0}Consolidated TransactionFullNames: [{1}]", StringMarkup.SmallTab, (kvpCollectionType_ListReq.Value.TOTRecords.Select(r => r.Ele_TransactionFullName.Value).ToList()).GetCsvFromList(true)));
						}

						if (reportHistory)
						{
							sb.AppendLine();
							foreach (var totr in kvpCollectionType_ListReq.Value.TOTRecords)
							{
								string hist = totr.UpdateInfo.Report(false);
								// The per-record name heading appears only when several records
								// were consolidated and the record has history text.
								if (kvpCollectionType_ListReq.Value.TOTRecords.Count > 1 && !String.IsNullOrEmpty(hist))
								{
									sb.AppendLine(string.Format("Update Info For {0}", totr.Ele_TransactionFullName.Value));
								}
								sb.AppendLineUnlessEmpty(hist);
							}
						}
						sb.AppendLineNoDuplicate();
					}
				}
			}
			else
			{
				sb.AppendLine("No TOTRecords found.");
			}

			sb.Append(StringMarkup.LineBreakEmbeddedTitle("END Consolidated TOT Record Type Requirements Report", '.', 80u));

			return sb.ToString();
		}

		public static string DocumentType()
		{
			return TOTRecords.ElementName;
		}
	}
}
