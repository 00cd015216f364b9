/*
 * Builds, for one TOT fields document, a map from TOT key to record number to field list, layered
 * on top of an optional parent processor's map. The constructor collects the document's remove
 * rows and copies the document's own field lists into TOTFieldsInCurrentDocument. It then calls
 * LinkToParent, which either adopts that map as it is (the base case) or copies the parent's
 * linked map, applies the removes and merges in this document's fields. A child reads its parent's
 * TOTFieldsLinked, so the parent must be fully constructed first, and processors chain outward
 * from the base document; ReportContentSummary prints the resulting linked map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
// ReSharper disable InconsistentNaming


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields
{
    /// <summary>
    /// All state is computed once in the constructor, so later changes to a parent processor are
    /// not picked up except through the TOTField objects the copy still shares with it.
    /// </summary>
    [Serializable]
    public class TOTFieldsDocumentProcessor : IMrtDocumentProcessor
    {
        /// <summary>
        /// The processor whose TOTFieldsLinked this one builds on; null for a base document.
        /// </summary>
        protected TOTFieldsDocumentProcessor     parentProcessorValue;
        protected TOTFieldsDocument              documentValue;

        /// <summary>
        /// Remove rows taken from the document's valid sub-elements; they act only on entries
        /// copied from the parent, never on this document's own fields.
        /// </summary>
        protected List<RemoveRow>                removeRowsValue;

        /// <summary>
        /// Every field removed from the copied parent map, in removal order; stays empty for a base
        /// processor.
        /// </summary>
        protected List<TOTField>                 removedFromParentValue;

        /// <summary>
        /// TOT key, then record number, then fields, for this document alone; the inner lists are
        /// the document's own list objects, not copies.
        /// </summary>
        protected Dictionary<string,
             Dictionary<uint, List<TOTField>>>   totFldListInCurrDocValue;

        /// <summary>
        /// Parent plus this document combined; for a base processor it is the very same dictionary
        /// object as TOTFieldsInCurrentDocument.
        /// </summary>
        protected Dictionary<string,
             Dictionary<uint, List<TOTField>>>   totFieldsLinkedValue;


        #region Constructors

        public TOTFieldsDocumentProcessor       (TOTFieldsDocument document,
                                                 TOTFieldsDocumentProcessor parentProcessor = null)
        {
            // A null document leaves every property null, including both maps, and
            // ReportContentSummary then reports that no fields were found.
            if (document == null) { return; }

            Document                    = document;
            ParentProcessor             = parentProcessor;

            this.totFldListInCurrDocValue
                                        =
                        new Dictionary<string, Dictionary<uint, List<TOTField>>>();
            this.totFieldsLinkedValue   =
                        new Dictionary<string, Dictionary<uint, List<TOTField>>>();


            // OfType keeps only the remove rows among the sub-elements, and a missing collection
            // yields an empty list so LinkToParent can loop without a null check.
            if (Document                       != null &&
                Document.TOTFields             != null &&
                Document.TOTFields.ValidMrtSubElementsPresent != null)
            {
                RemoveRows          = document
                                      .TOTFields
                                      .ValidMrtSubElementsPresent.OfType<RemoveRow>().ToList();
            }
            else
            {
                RemoveRows          = new List<RemoveRow>();
            }

            RemovedFromParent       =     new List<TOTField>();

            // Order matters: LinkToParent reads TOTFieldsInCurrentDocument and RemoveRows, so both
            // must be filled first.
            RefineCurrentDocument   ();

            LinkToParent            ();
        }

        #endregion // Constructors



        #region Accessors/Modifiers

        public TOTFieldsDocument              Document
        { get => documentValue;
            protected set => documentValue = value; }

        /// <summary>
        /// A parent whose linked map is null or empty counts as no parent, so its child skips the
        /// copy and the remove rows and simply adopts its own fields.
        /// </summary>
        public bool                           IsBase =>
            ParentProcessor == null || ParentProcessor.TOTFieldsLinked == null ||
            ParentProcessor.TOTFieldsLinked.Count == 0;

        public TOTFieldsDocumentProcessor     ParentProcessor
        {
            get => parentProcessorValue;
            protected set => parentProcessorValue = value;
        }

        public List<RemoveRow>                        RemoveRows
        {
            get => removeRowsValue;
            protected set => removeRowsValue = value;
        }

        public List<TOTField>                         RemovedFromParent
        {
            get => removedFromParentValue;
            protected set => removedFromParentValue = value;
        }

        public Dictionary<string,
             Dictionary<uint, List<TOTField>>>     TOTFieldsInCurrentDocument
        {
            get => totFldListInCurrDocValue;
            protected set => totFldListInCurrDocValue = value;
        }

        public Dictionary<string,
             Dictionary<uint, List<TOTField>>>     TOTFieldsLinked
        {
            get => totFieldsLinkedValue;
            protected set => totFieldsLinkedValue = value;
        }

        #endregion // Accessors/Modifiers



        #region Private

        protected void LinkToParent     ()
        {
            if (IsBase)
            {
                // No copy is made, so later edits through either property show in both.
                TOTFieldsLinked = TOTFieldsInCurrentDocument;
                return;
            }



            /*********************************/
            /*   Copy Parent: deep copy      */
            /*********************************/
            TOTFieldsLinked = new Dictionary<string, Dictionary<uint, List<TOTField>>>();
            // Each inner dictionary is copied and then every list in it is copied again, so
            // removing or adding here leaves the parent's lists untouched; the TOTField objects
            // themselves are still shared with the parent.
            foreach (KeyValuePair<string, Dictionary<uint, List<TOTField>>> kvPair
                in ParentProcessor.TOTFieldsLinked)
            {
                TOTFieldsLinked[kvPair.Key]
                                        = new Dictionary<uint, List<TOTField>>(kvPair.Value);
                foreach (KeyValuePair
                    <uint, List<TOTField>> innerKVPair
                    in kvPair.Value)
                {
                    TOTFieldsLinked[kvPair.Key][innerKVPair.Key]
                                        = new List<TOTField>(innerKVPair.Value);
                }
            }
            /*********************************/
            /*   END: Copy Parent            */
            /*********************************/


            /*********************************/
            /*    Process Removes            */
            /*********************************/
            // procesing removes first makes it easier to process additions at the end
            foreach (RemoveRow remove in RemoveRows)
            {
                // The row's TOT key and record number address one list; rows naming a key or
                // record absent from the parent map are skipped without notice.
                string                  subElementKey
                                         = remove.Ele_TOT.Value;
                uint                    recordType
                                         = remove.Ele_RecordNum.Value;

                if (!TOTFieldsLinked.ContainsKey(subElementKey) ||
                    !TOTFieldsLinked[subElementKey].ContainsKey(recordType))     {    continue;   }

                List<TOTField>          totFields
                                         = TOTFieldsLinked[subElementKey][recordType];
                // ToList gathers the matches first, because removing from totFields while lazily
                // enumerating Where over it would throw; every field EqualToTOTField accepts is
                // removed, not just the first.
                List<TOTField>          removeTotFldList
                                         = totFields.Where(c => remove.EqualToTOTField(c))
                                                    .ToList();

                foreach (TOTField remove_totField in removeTotFldList)
                {
                    totFields.Remove(remove_totField);

                    // add remove to RemovedFromParent history
                    RemovedFromParent.Add         (remove_totField);
                }
            }
            /*********************************/
            /*    END: Process Removes       */
            /*********************************/


            /*********************************/
            /*    Process Additions          */
            /*********************************/

            // naive comparison that check if the addition matches an element in the one or more record types in the base document
            // if there is a match will truncate up to the record number, replacing the entry by overwriting if the the count is different/diffenent expansion increment
            // this may cause a lot of distortion but will be better than duplication of requirement's etc.

            foreach (KeyValuePair<string, Dictionary<uint, List<TOTField>>> kvPair
                     in TOTFieldsInCurrentDocument)
            {
                string                  subElementKey
                                         = kvPair.Key;

                // A TOT key the parent map lacks gets this document's whole inner dictionary by
                // reference, so from then on the linked map and TOTFieldsInCurrentDocument share
                // it.
                if (!TOTFieldsLinked.ContainsKey(subElementKey))
                {
                    TOTFieldsLinked[subElementKey]
                                        = kvPair.Value;
                }
                else
                {
                    foreach ( KeyValuePair
                              <uint, List<TOTField>> innerKVPair  in  kvPair.Value)
                    {
                        uint            recordType
                                         = innerKVPair.Key;

                        // Likewise a new record number takes this document's list object itself,
                        // not a copy.
                        if (!TOTFieldsLinked[subElementKey].ContainsKey(recordType))
                        {
                            TOTFieldsLinked[subElementKey][recordType]
                                        = innerKVPair.Value;
                        }
                        else
                        {
                            foreach (TOTField totFld in innerKVPair.Value)
                            {
                                // Only the first Duplicate match is replaced, and fields added
                                // earlier in this loop are part of the searched list. Example:
                                // linked list holds A and B, this document brings B2 and C, and B2
                                // duplicates B; the result holds A, B2 carrying B's history, and
                                // C.
                                TOTField    matchingTotFld
                                        = TOTFieldsLinked[subElementKey][recordType]
                                                .FirstOrDefault(tFld => tFld.Duplicate(totFld));

                                if (matchingTotFld != null)
                                {
                                    // The incoming field takes over the matched field's update
                                    // history before replacing it, so the history report shows
                                    // earlier info; this changes the TOTField object held in this
                                    // document's own lists too.
                                    totFld.UpdateInfo.UpdateHistoryWithPreviousInfo (matchingTotFld.UpdateInfo);
                                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.ListUtilities.Replace<TOTField>
                                        (TOTFieldsLinked[subElementKey][recordType],
                                         matchingTotFld,
                                         totFld);
                                }
                                else
                                {
                                    TOTFieldsLinked   [subElementKey][recordType].Add(totFld);
                                }
                            } // END: foreach (TOTField totFld in innerKVPair.Value)
                        }
                    } // END: foreach (KeyValuePair<uint, List<TOTField>> innerKVPair in kvPair.Value)
                }
            } // END: foreach (KeyValuePair<string, Dictionary<uint, List<TOTField>>> kvPair...
            /*********************************/
            /*    END: Process Additions     */
            /*********************************/
        }

        protected void RefineCurrentDocument ()
        {
            // This reset never survives construction, because LinkToParent assigns TOTFieldsLinked
            // in both of its branches.
            TOTFieldsLinked             = new
                        Dictionary<string, Dictionary<uint, List<TOTField>>>();

            if (Document              == null ||
                Document.TOTFields    == null ||
                Document.TOTFields.TOTFieldList == null)
            {
                return;
            }

            // get Information from document
            foreach (KeyValuePair<string, Dictionary<uint, List<TOTField>>> kvPair
                     in Document.TOTFields.TOTFieldList)
            {
                string                  subElementkey
                                        = kvPair.Key;

                foreach (KeyValuePair<uint, List<TOTField>> dictEntry   in kvPair.Value)
                {
                    uint                recordType
                                        = dictEntry.Key;
                    List<TOTField>      totFields
                                        = dictEntry.Value;

                    // The two checks build the nesting on first sight of a key or record; the
                    // empty list is then replaced by the document's list below, and since
                    // dictionary keys are unique each key and record pair is visited once.
                    if (!TOTFieldsInCurrentDocument
                        .ContainsKey(subElementkey))
                    {
                        TOTFieldsInCurrentDocument[subElementkey]
                            = new Dictionary<uint, List<TOTField>>();
                    }

                    if (!TOTFieldsInCurrentDocument[subElementkey].ContainsKey(recordType))
                    {
                        TOTFieldsInCurrentDocument[subElementkey]
                                               [recordType]
                            = new List<TOTField>();
                    }

                    TOTFieldsInCurrentDocument[subElementkey]
                                              [recordType] = totFields;
                }
            }
        }
        #endregion // Private


        #region IMrtDocumentProcessor

        #region Abstract Members Implemented

        public string                         DocumentTypeName()
        {
            // Delegates to the static DocumentType, so the name is also available without an
            // instance.
            return DocumentType();
        }


        /// <summary>
        /// Without history, each record type prints one tab-indented line listing its field labels
        /// as CSV, then a blank line; with history, each field prints its label followed by its
        /// update report when that is not empty. Example: key T, record 2, labels L1 and L2 give
        /// "*TOT T*", "Record Type-2", then a Fields line with both labels.
        /// </summary>
        public string                         ReportContentSummary
                                                    (bool    reportHistory = false)
        {
            System.Text.StringBuilder sb        = new System.Text.StringBuilder();
            sb.AppendLine(StringMarkup.LineBreakEmbeddedTitle
                          ("Consolidated TOT Field Type Requirements Report", '.', 80u));


            // Null only when the constructor returned early on a null document.
            if (TOTFieldsLinked == null) { sb.AppendLine("No TOTFields found."); }
            else
            {
                foreach (KeyValuePair<string, Dictionary<uint, List<TOTField>>> kvPair   in TOTFieldsLinked)
                {
                    sb.AppendLine(string.Format("*TOT {0}*", kvPair.Key));

                    foreach (KeyValuePair<uint, List<TOTField>> innerKvPair  in kvPair.Value)
                    {
                        sb.AppendLine(string.Format("Record Type-{0}", innerKvPair.Key));

                        if (!reportHistory)
                        {
                            IEnumerable<string> cComponentLabels
                                        = innerKvPair.Value.Select(tf => tf.Id.Label);

                            string      cComponentLabelCsv
                                        = CsvFormat.GetCsvFromList(cComponentLabels.ToList(), true);

                            sb.AppendLine(string.Format("{0}Fields: {1}",
                                                        StringMarkup.SmallTab,
                                                        cComponentLabelCsv));
                            sb.AppendLine();
                        }
                        else
                        {
                            foreach (TOTField tmFld in innerKvPair.Value)
                            {
                                sb.AppendLine(tmFld.Id.Label);
                                StringParser.AppendLineUnlessEmpty
                                        (sb, tmFld.UpdateInfo.Report(false));
                            }
                        }
                    }
                    // A blank line separates one TOT key's block from the next.
                    sb.AppendLine();
                }
            }

            sb.Append(StringMarkup.LineBreakEmbeddedTitle
                          ("END Consolidated TOT Field Type Requirements Report", '.', 80u));

            string reportContentSummary = sb.ToString();
            return reportContentSummary;
        }

        #endregion // Abstract Members Implemented

        #endregion // IMrtDocumentProcessor


        #region Static Members

        /// <summary>
        /// The type name is the TOTFields element name, shared by every instance.
        /// </summary>
        public static string DocumentType() { return TOTFields.ElementName; }

        #endregion
    }
}
