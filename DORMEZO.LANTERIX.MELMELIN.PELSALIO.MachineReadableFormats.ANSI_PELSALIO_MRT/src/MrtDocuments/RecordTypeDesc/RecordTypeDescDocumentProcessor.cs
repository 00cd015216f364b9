using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc
{
    /// <summary>
    /// Builds the effective set of record descriptions for one document. It starts from the parent
    /// processor's linked set, drops removed types, then applies this document's own descriptions.
    /// The parent must be fully constructed first, because its linked set is read during
    /// construction.
    /// </summary>
    [Serializable]
    public class RecordTypeDescDocumentProcessor : IMrtDocumentProcessor
    {
        /// <summary>
        /// The document being processed.
        /// </summary>
        private RecordTypeDescDocument _Document;

        /// <summary>
        /// The parent processor.
        /// </summary>
        private RecordTypeDescDocumentProcessor _ParentProcessor;

        /// <summary>
        /// The record descriptions in the current document.
        /// </summary>
        private Dictionary<uint, RecordDesc> _RecordDescsInCurrentDocument;

        /// <summary>
        /// The record descriptions that are linked by code to the processors.
        /// </summary>
        private Dictionary<uint, RecordDesc> _RecordDescsLinked;

        /// <summary>
        /// The list of record removals (not to be confused with the IdentifiedElementDescRemove list)
        /// </summary>
        private List<RemoveRow> _RemoveRows;

        /// <summary>
        /// Record descriptions removed from the parent.
        /// </summary>
        private List<RecordDesc> _RemovedFromParent;

        /// <summary>
        /// Gets or sets the document being processed.
        /// </summary>
        public RecordTypeDescDocument Document
        {
            get
            {
                return _Document;
            }
            protected set
            {
                _Document = value;
            }
        }

        /// <summary>
        /// This value indicates whether or not this is the base document, or not.
        /// </summary>
        public bool IsBase
        {
            get
            {
                // A parent whose linked set is empty counts the same as no parent, so nothing is
                // inherited or removed in that case.
                return (ParentProcessor == null || ParentProcessor.RecordDescsLinked == null || ParentProcessor.RecordDescsLinked.Count == 0);
            }
        }

        /// <summary>
        /// Gets or sets the parent processor in which to track all record types.
        /// </summary>
        public RecordTypeDescDocumentProcessor ParentProcessor
        {
            get { return _ParentProcessor; }
            protected set
            {
                _ParentProcessor = value;
            }
        }


        /// <summary>
        /// Gets or sets the RecordDescsInCurrentDocument.
        /// </summary>
        public Dictionary<uint, RecordDesc> RecordDescsInCurrentDocument
        {
            get { return _RecordDescsInCurrentDocument; }
            protected set { _RecordDescsInCurrentDocument = value; }
        }

        /// <summary>
        /// Gets or sets the RecordDescsLinked.
        /// </summary>
        public Dictionary<uint, RecordDesc> RecordDescsLinked
        {
            get { return _RecordDescsLinked; }
            protected set { _RecordDescsLinked = value; }
        }

        /// <summary>
        /// Gets or sets the record removals (However there is a List of IElementDescRemove in the RecordTypeDescDocument)
        /// </summary>
        public List<RemoveRow> RemoveRows
        {
            get { return _RemoveRows; }
            protected set { _RemoveRows = value; }
        }

        /// <summary>
        /// Record descriptions removed from the parent.
        /// </summary>
        public List<RecordDesc> RemovedFromParent
        {
            get { return _RemovedFromParent; }
            protected set { _RemovedFromParent = value; }
        }

        #region non-Constructors
        /// <summary>
        /// This method processes each Ele-Record instance with linkages to the parent.
        /// </summary>
        protected void LinkToParent()
        {
            if (IsBase)
            {
                // Both properties then refer to the same dictionary instance, so a change made
                // through one shows through the other.
                RecordDescsLinked = RecordDescsInCurrentDocument;
            }
            else
            {
                // The dictionary is copied so that the removals and overrides below leave the
                // parent's linked set untouched. The RecordDesc objects themselves are still
                // shared with the parent.
                RecordDescsLinked = new Dictionary<uint, RecordDesc>(ParentProcessor.RecordDescsLinked);
                

                // Removals run before overrides. A type that is both removed and redefined here
                // therefore ends up with this document's description and no carried-over history.
                // A removal naming a type the parent lacks is ignored.
                foreach (RemoveRow remove in RemoveRows)
                {
                    RemoveRow rr = remove;
                    uint recordType = rr.Ele_RecordType.Value;
                    if (RecordDescsLinked.ContainsKey(recordType))
                    {
                        
                        RemovedFromParent.Add(RecordDescsLinked[recordType]);
                        RecordDescsLinked.Remove(recordType);
                    }
                }

                foreach (KeyValuePair<uint, RecordDesc> currentDocPair in RecordDescsInCurrentDocument)
                {
                    uint recordType = currentDocPair.Key;
                    
                    // For a redefined type, the parent entry's update info is passed into this
                    // document's entry before the parent's entry is replaced.
                    if (RecordDescsLinked.ContainsKey(recordType))
                    {
                        currentDocPair.Value.UpdateInfo.UpdateHistoryWithPreviousInfo(RecordDescsLinked[recordType].UpdateInfo);
                        RecordDescsLinked[recordType] = currentDocPair.Value;
                    }
                    else
                    {
                        RecordDescsLinked.Add(recordType, currentDocPair.Value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Collects the record descriptions of the current document.
        /// </summary>
        protected void RefineCurrentDocument()
        {
            // Discards any linked set from an earlier run; LinkToParent rebuilds it.
            RecordDescsLinked = new Dictionary<uint, RecordDesc>();
            if (Document != null && Document.RecordTypeDesc != null && Document.RecordTypeDesc.RecordDescs != null)
            {
                foreach (KeyValuePair<uint, RecordDesc> ref_kvp in Document.RecordTypeDesc.RecordDescs)
                {
                    // RecordDescsInCurrentDocument must already exist here. Indexer assignment
                    // keeps the last value for a repeated key instead of throwing.
                    RecordDescsInCurrentDocument[ref_kvp.Key] = ref_kvp.Value;
                }
            }
        }
        #endregion non-Constructors

        #region Constructors
        /// <summary>
        /// This constructor initializes an instance of the RecordTypeDescDocumentProcessor.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="parentProcessor"></param>
        public RecordTypeDescDocumentProcessor(RecordTypeDescDocument document, RecordTypeDescDocumentProcessor parentProcessor = null)
        {
            // With a null document no field is set, so every collection property stays null and
            // LinkToParent never runs.
            if (document != null)
            {
                Document = document;
                ParentProcessor = parentProcessor;
                RecordDescsInCurrentDocument = new Dictionary<uint, RecordDesc>();
                RecordDescsLinked = new Dictionary<uint, RecordDesc>();
                if ((Document != null) && (Document.RecordTypeDesc != null) && (Document.RecordTypeDesc.ValidMrtSubElementsPresent != null))
                {
                    RemoveRows = (from r in Document.RecordTypeDesc.ValidMrtSubElementsPresent.OfType<RemoveRow>() select r).ToList();
                }
                else
                {
                    RemoveRows = new List<RemoveRow>();
                }
                RemovedFromParent = new List<RecordDesc>();
                // The order matters. RemoveRows and RemovedFromParent must exist before
                // LinkToParent runs. This document's descriptions must be collected first so they
                // can override the parent's.
                RefineCurrentDocument();
                LinkToParent();
            }
        }
        #endregion Constructors

        #region Specifications and Implementations

        /// <summary>
        ///This method returns the document type name.
        /// </summary>
        /// <returns></returns>
        public string DocumentTypeName()
        {
            return RecordTypeDescDocumentProcessor.DocumentType();
        }

        /// <summary>
        /// This method returns a report of the processed document.
        /// </summary>
        /// <param name="reportHistory"></param>
        /// <returns></returns>
        public string ReportContentSummary(bool reportHistory = false)
        {
            StringBuilder rVal = new StringBuilder();
            rVal.AppendLine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.LineBreakEmbeddedTitle("Linked RecordDesc Report", '.', 80u));

            if ((RecordDescsLinked == null) || (RecordDescsLinked.Count == 0))
            {
                rVal.AppendLine("No Linked RecordDescs Found.");
            }
            else
            {
                rVal.AppendLine(string.Format("Total RecordDescs: {0}", RecordDescsLinked.Count()));
                rVal.AppendLine();
                // Entries are sorted by numeric record type, so type 2 is listed before type 10.
                foreach (KeyValuePair<uint, RecordDesc> enumPair in from e in RecordDescsLinked orderby e.Key select e)
                {
                    rVal.AppendLine(string.Format("Record Type-{0}: {1}", enumPair.Key, enumPair.Value.Ele_RecordName.Value));
                    rVal.AppendLine(string.Format("{0}Description:{1}", StringMarkup.SmallTab, enumPair.Value.Ele_RecordDescription.Value));
                    if (reportHistory)
                    {
                        // History is added only when reportHistory is requested, and is passed
                        // through a helper that skips empty text.
                        StringParser.AppendLineUnlessEmpty(rVal, enumPair.Value.UpdateInfo.Report(false));
                    }
                    rVal.AppendLine();
                }
                rVal.AppendLine();
            }
            rVal.Append(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.LineBreakEmbeddedTitle("END Linked RecordDesc Report", '.', 80u));
            string rValCollapsed = rVal.ToString();
            return rValCollapsed;
        }

        #endregion Specifications and Implementations

        /// <summary>
        /// This function returns the document type string (the XML Element name of the document type).
        /// </summary>
        /// <returns></returns>
        public static string DocumentType()
        {
            return RecordTypeDesc.ElementName;
        }
    }
}
