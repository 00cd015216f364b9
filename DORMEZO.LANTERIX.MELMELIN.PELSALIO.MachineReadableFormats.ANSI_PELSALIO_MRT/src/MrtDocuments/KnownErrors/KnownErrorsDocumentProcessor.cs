using System.Text;
using System.Linq;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.KnownErrors
{
    /// <summary>
    /// Consider this class as a wrapper for an InfoSubject instance that provides the processing support for that instance.
    /// The data of importance for each InfoSubject is contained in an instance of KnownErrorsDocument.
    /// This class doesn't use the KnownErrorsDocument as a base class, but rather has a data field that contains it-- and then acts
    /// upon that instance.
    /// This is similar to a wrapper class around primitive types; Integer, Double, etc... where the wrapper class is more of a functional
    /// element, while the base class is the record keeper, if you will.
    /// This class is meant to parallel the KnownErrorsDocument.
    /// Initially, the class design is big-endian, in that it will parse all known subparts of KnownErrorsDocument and its child elements.
    /// </summary>
    [System.Serializable()]
    public class KnownErrorsDocumentProcessor: IMrtDocumentProcessor
    {
        /// <summary>
        /// Gets the Document.
        /// </summary>
        public KnownErrorsDocument Document
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a base document and does not require linking.
        /// i.e. A base document as no parent to have a Linked KnownErrors.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is base; otherwise, <c>false</c>.
        /// </value>
        public bool IsBase
        {
            get
            {
                // A parent whose linked tables are empty counts as no parent, since there would be
                // nothing to merge.
                return ParentProcessor == null || ParentProcessor.KnownErrorsLinked == null || ParentProcessor.KnownErrorsLinked.Count == 0;
            }
        }

        /// <summary>
        /// Gets the KnownErrors of the current document only, grouped by table.
        /// </summary>
        public Dictionary<string, List<KnownError>> KnownErrorsInCurrentDocument
        {
            get;
            protected set;
        }
        /// <summary>
        /// Gets the KnownErrors all linked together from the current document back through to the base document.
        /// </summary>
        public Dictionary<string, List<KnownError>> KnownErrorsLinked
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets the parent processor.
        /// </summary>
        public KnownErrorsDocumentProcessor ParentProcessor
        {
            get;
            protected set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KnownErrorsDocumentProcessor"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="parentProcessor">The parent processor.</param>
        public KnownErrorsDocumentProcessor(KnownErrorsDocument document, KnownErrorsDocumentProcessor parentProcessor = null)
        {
            // A null document leaves every property null, including both dictionaries, so callers
            // must check Document before reading the error tables.
            if(document == null)
            {
                return;
            }

            // ParentProcessor must be set before LinkToParent runs, because IsBase reads it.
            Document = document;
            ParentProcessor = parentProcessor;

            // initialize to ensure there is always some record of KnownErrors that are linked
            KnownErrorsLinked = new Dictionary<string, List<KnownError>>();
            // init to ensure code below does not access the null reference
            KnownErrorsInCurrentDocument = new Dictionary<string, List<KnownError>>();

            // This order is required: LinkToParent merges from KnownErrorsInCurrentDocument, which
            // RefineCurrentDocument fills first.
            RefineCurrentDocument();
            LinkToParent();
        }

        /// <summary>
        /// Links to parent.
        /// </summary>
        protected void LinkToParent()
        {
            // The Linked KnownErrors for the base are merely the KnownErrors.
            // However, the Linked KnownErrors for all other documents are constructed
            // from the parent's Linked KnownErrors and then ammended with the current document's own KnownErrors
            if (IsBase)
            {
                // The base shares one dictionary instance with KnownErrorsInCurrentDocument, so a
                // change through either property shows in both.
                KnownErrorsLinked = KnownErrorsInCurrentDocument;
            }
            else
            {
                // This copy only holds the parent's keys; the loop below gives each key its own
                // list.
                KnownErrorsLinked = new Dictionary<string, List<KnownError>>(ParentProcessor.KnownErrorsLinked);

                // deep copy all lists of single key:
                foreach (KeyValuePair<string, List<KnownError>> kvpPar in ParentProcessor.KnownErrorsLinked)
                {
                    // With a fresh list per table, the Remove and Add calls below leave the
                    // parent's lists untouched. The KnownError objects themselves are still shared
                    // with the parent.
                    KnownErrorsLinked[kvpPar.Key] = new List<KnownError>(kvpPar.Value);
                }

                // now loop through the known errors for each table (as in current document) 
                foreach (KeyValuePair<string, List<KnownError>> kvp in KnownErrorsInCurrentDocument)
                {
                    string schemaName = kvp.Key;
                    // if a table by the same name is in the parent, then merge the tables
                    if (KnownErrorsLinked.ContainsKey(schemaName))
                    {
                        if (KnownErrorsLinked[schemaName] == null)
                        {
                            // The parent had this table as null, so the current document's list is
                            // used by reference.
                            KnownErrorsLinked[schemaName] = kvp.Value;
                        }
                        else
                        {
                            // for each knownerror in the current document, see if there is a key match in the parent list
                            foreach (KnownError ke in kvp.Value)
                            {
                                // Only the first parent entry that ke.EqualTo accepts is replaced.
                                KnownError val = KnownErrorsLinked[schemaName].FirstOrDefault(ke.EqualTo);

                                // if there IS a match, remove the parent guy and add the current guy
                                if (val != null)
                                {
                                    // need to update the UpdateHistory of the new object with the info from the original guy
                                    ke.UpdateInfo.UpdateHistoryWithPreviousInfo(val.UpdateInfo);

                                    // Remove then Add moves the replacement to the end of the
                                    // list; the report sorts, so list order is not relied on.
                                    KnownErrorsLinked[schemaName].Remove(val);
                                    KnownErrorsLinked[schemaName].Add(ke);
                                }
                                else
                                {
                                    // if there is NOT a match, simply add the current one
                                    KnownErrorsLinked[schemaName].Add(ke);
                                }
                            }
                        }
                    }
                    // else add the entire key:value
                    else
                    {
                        // A table found only in the current document is stored by reference, not
                        // copied.
                        KnownErrorsLinked.Add(schemaName, kvp.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Refines the current document.
        /// </summary>
        protected void RefineCurrentDocument()
        {
            // initialize to ensure there is always some record of KnownErrors that are linked
            KnownErrorsLinked = new Dictionary<string, List<KnownError>>();

            // With no tables, KnownErrorsInCurrentDocument stays empty, and a base document then
            // links to an empty set.
            if (Document == null || Document.KnownErrors == null || Document.KnownErrors.Tables == null)
            {
                return;
            }

            foreach (KeyValuePair<string, Table> kvp in Document.KnownErrors.Tables)
            {
                if(!KnownErrorsInCurrentDocument.ContainsKey(kvp.Key))
                {
                    // The table's own KnownErrorList is stored, not a copy, so a later AddRange
                    // under the same key appends into that table's list.
                    KnownErrorsInCurrentDocument[kvp.Key] = kvp.Value.KnownErrorList;
                }
                else
                {
                    KnownErrorsInCurrentDocument[kvp.Key].AddRange(kvp.Value.KnownErrorList);
                }
            }
        }

        /// <summary>
        /// Gets the document type name.
        /// </summary>
        /// <returns></returns>
        public string DocumentTypeName()
        {
            return DocumentType();
        }

        /// <summary>
        /// Reports the content summary, most often to a console.
        /// </summary>
        public string ReportContentSummary(bool reportHistory = false)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(
                StringMarkup.LineBreakEmbeddedTitle(
                    "Linked KnownErrors Report", '.', StringMarkup.DefaultWidth));


            if (KnownErrorsLinked == null || KnownErrorsLinked.Count == 0)
            {
                sb.AppendLine("No Linked KnownErrors Found.");
            }
            else
            {
                // Counts tables, not errors.
                sb.AppendLine(string.Format("Total Tables: {0}", KnownErrorsLinked.Count()));
                sb.AppendLine();

                // Tables are listed by name so the output does not depend on dictionary order.
                foreach (KeyValuePair<string, List<KnownError>> kvp in KnownErrorsLinked.OrderBy(e => e.Key))
                {
                    sb.AppendLine(
                        string.Format("Table (schemaName={0})", kvp.Key));

                    // Entries are sorted by record type, then by key value; the merge order is not
                    // shown.
                    foreach (KnownError ke in kvp.Value.OrderBy(v => v.Att_Key.Values.ValueRecordType).ThenBy(v => v.Att_Key.Values.Value))
                    {
                        sb.AppendLine(
                            string.Format("Key = {0}, ErrorCode={1}", ke.Att_Key.Values.Value, ke.Att_ErrorCode.Value));

                        if(reportHistory)
                        {
                            // Report(false) may return an empty string, which is skipped rather
                            // than printed as a blank line.
                            sb.AppendLineUnlessEmpty(ke.UpdateInfo.Report(false));
                        }
                    }

                    sb.AppendLine();
                }

                sb.AppendLine();
            }

            sb.Append(
                StringMarkup.LineBreakEmbeddedTitle(
                    "END Linked KnownErrors Report", '.', StringMarkup.DefaultWidth));

            return sb.ToString();
        }

        public static string DocumentType()
        {
            return KnownErrors.ElementName;
        }
    }
}
