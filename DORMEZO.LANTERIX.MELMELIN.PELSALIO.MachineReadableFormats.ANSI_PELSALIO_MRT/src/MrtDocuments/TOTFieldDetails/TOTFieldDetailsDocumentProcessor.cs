/*
 * Builds, for one TOT field details document, a two-level index of field rows keyed by TOT string
 * and then record number, and merges it with the index of an optional parent processor. The
 * constructor fixes the order of the steps. RefineCurrentDocument copies the document's rows into
 * TOTFieldDetailsInCurrentDocument. LinkToParent clones the parent's linked index, applies this
 * document's RemoveRow elements, and then overlays the current rows. Index splits the merged
 * result into a 'T' view and an 'X' view. A child processor reads its parent's
 * TOTFieldDetailsLinked, so each level is built on the finished result of the level above.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails
{

    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using MachineReadableFormats.ANSI_PELSALIO_MRT.Interfaces;
    using Library;

    #endregion Using Directives

    /// <summary>
    ///  Version 2015-11-20
    /// </summary>
    [System.Serializable]
    public class TOTFieldDetailsDocumentProcessor : IMrtDocumentProcessor
    {
        #region Constructors and Initialization
        /// <summary>
        /// constructor
        /// </summary>
        public TOTFieldDetailsDocumentProcessor(TOTFieldDetailsDocument document, TOTFieldDetailsDocumentProcessor parentProcessor = null)
        {            

            // With a null document every property stays null. A child of this processor then sees
            // a null linked index and counts as base, and ReportContentSummary prints its "not
            // found" line.
            if (document == null)
                return;
            
            Document = document;
            ParentProcessor = parentProcessor;
            // All four indexes map a TOT string to a record number to the rows for that pair.
            TOTFieldDetailsInCurrentDocument = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            TOTFieldDetailsLinked = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            TOTFieldDetailsLinkedT = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            TOTFieldDetailsLinkedX = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();

            // Only RemoveRow instances among the valid sub-elements are kept. A missing element
            // list gives an empty list rather than null, so LinkToParent can enumerate it without
            // a check.
            if (Document != null && Document.TOTFieldDetails != null && Document.TOTFieldDetails.ValidMrtSubElementsPresent != null)
                RemoveRows = Document.TOTFieldDetails.ValidMrtSubElementsPresent
                    .OfType<RemoveRow>()
                    .ToList();
            else
                RemoveRows = new List<RemoveRow>();


            // Filled only on the non-base path of LinkToParent, with each row actually taken out
            // of the cloned parent index.
            RemovedFromParent = new List<TOTFieldDetail>();

            // The order matters. LinkToParent reads TOTFieldDetailsInCurrentDocument, which
            // RefineCurrentDocument fills, and Index reads the TOTFieldDetailsLinked that
            // LinkToParent produces.
            RefineCurrentDocument();
            LinkToParent();
            Index();
        }

        #endregion Constructors and Initialization

        #region Fields and Properties
        /// <summary>
        /// Backing variable for Document
        /// </summary>
        TOTFieldDetailsDocument _document;
        /// <summary>
        /// The TOTFieldDetailsDocument currently being evaluated by this TOTFieldDetailsDocumentProcessor
        /// </summary>
        public TOTFieldDetailsDocument Document
        {
            get { return _document; }
            protected set { _document = value; }
        }

        /// <summary>
        /// A parent whose linked index is null or empty counts the same as having no parent. In
        /// that case this document's own rows become the linked set and its RemoveRows are not
        /// applied.
        /// </summary>
        public bool IsBase
        {
            get
            {
                return ParentProcessor == null ||
                    ParentProcessor.TOTFieldDetailsLinked == null ||
                    ParentProcessor.TOTFieldDetailsLinked.Count == 0;
            }
        }

        /// <summary>
        /// Backing variable for ParentProcessor
        /// </summary>
        TOTFieldDetailsDocumentProcessor _parentProcessor;
        /// <summary>
        /// The TOTFieldDetailsDocumentProcessor parent to the Processor for the current Document
        /// This value will be null if the current Document does not extend any other Document with an 
        /// ENR Destination Record.
        /// </summary>
        public TOTFieldDetailsDocumentProcessor ParentProcessor
        {
            get { return _parentProcessor; }
            protected set { _parentProcessor = value; }
        }

        /// <summary>
        /// Backing variable for RemoveRows
        /// </summary>
        List<RemoveRow> _removeRows;
        /// <summary>
        /// RemoveRow ANSI-PELSALIO Elements found in the current document
        /// </summary>
        public List<RemoveRow> RemoveRows
        {
            get { return _removeRows; }
            protected set { _removeRows = value; }
        }

        List<TOTFieldDetail> _removedFromParent;

        /// <summary>
        /// Rows removed from the inherited index by this document's RemoveRow elements, in the
        /// order they were removed.
        /// </summary>
        public List<TOTFieldDetail> RemovedFromParent
        {
            get { return _removedFromParent; }
            protected set { _removedFromParent = value; }
        } 


        /// <summary>
        /// Backing variable for TOTFieldDetailsInCurrentDocument
        /// </summary>
        Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> _totFieldDetailsInCurrentDocument;
        /// <summary>
        /// The TOTFieldDetails found in the current document. This property is essentially the Document processed and will not include
        /// instances for the current TOTRoot when the current document extends another document.
        /// </summary>
        public Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> TOTFieldDetailsInCurrentDocument
        {
            get { return _totFieldDetailsInCurrentDocument; }
            protected set { _totFieldDetailsInCurrentDocument = value; }
        }


        /// <summary>
        /// Backing variable for TOTFieldDetailsLinked
        /// </summary>
        Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> _totFieldDetailsLinked;
        /// <summary>
        /// The TOTFieldDetails that apply to the current Document and all other parent documents that were extended.
        /// This object is 'linked' with all other document instances it extends and controls.
        /// </summary>
        public Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> TOTFieldDetailsLinked
        {
            get { return _totFieldDetailsLinked; }
            protected set { _totFieldDetailsLinked = value; }
        }


        /// <summary>
        /// Backing variable for TOTFieldDetailsLinkedT
        /// </summary>
        Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> _totFieldDetailsLinkedT;
        /// <summary>
        /// TOTFieldDetailsLinked with an TradXML element indicating 'T'-Traditional
        /// </summary>
        public Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> TOTFieldDetailsLinkedT
        {
            get { return _totFieldDetailsLinkedT; }
            protected set { _totFieldDetailsLinkedT = value; }
        }

        /// <summary>
        /// Backing variable for TOTFieldDetailsLinkedX
        /// </summary>
        Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> _totFieldDetailsLinkedX;
        /// <summary>
        /// TOTFieldDetailsLinked with an TradXML element indicating 'X'-XML
        /// </summary>
        public Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>> TOTFieldDetailsLinkedX
        {
            get { return _totFieldDetailsLinkedX; }
            protected set { _totFieldDetailsLinkedX = value; }
        }

        #endregion Fields and Properties

        #region Methods

        /// <summary>
        /// Appends the row under d[tot][recType], creating either level if it is missing. The row's
        /// own Ele_TOT and Ele_RecordNum must be non-null, but the keys used come from the tot and
        /// recType arguments. Duplicates are not checked, so adding the same row twice gives two
        /// entries.
        /// </summary>
        protected void AddOrInitTotFieldDetailsDictionary(IDictionary<string, Dictionary<uint, List<TOTFieldDetail>>> d, string tot, uint recType, TOTFieldDetail totFldDetailWithUpdate)
        {            
            if (totFldDetailWithUpdate == null)
                return;    

            var tfld = totFldDetailWithUpdate;            

            if (tfld.Ele_TOT == null)
                return;

            if (tfld.Ele_RecordNum == null)
                return;

            if(d.ContainsKey(tot))
            {
                if(d[tot].ContainsKey(recType))
                {
                    d[tot][recType].Add(totFldDetailWithUpdate);
                }
                else
                {
                    d[tot][recType] = new List<TOTFieldDetail> {totFldDetailWithUpdate};
                }
            }
            else
            {
                var recTypeD = new Dictionary<uint, List<TOTFieldDetail>>();
                recTypeD[recType] = new List<TOTFieldDetail> { totFldDetailWithUpdate };
                d[tot] = recTypeD;
            }

        } 

        /// <summary>
        /// Index Linked TOT Field Detail dictionaries based on indicators for Traditional or XML applicatoin
        /// </summary>
        protected void Index()
        {            
            // Both views are rebuilt from scratch on each call, so they reflect only the current
            // TOTFieldDetailsLinked.
            TOTFieldDetailsLinkedT = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            TOTFieldDetailsLinkedX = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            string tot;            
            uint rt;            

            foreach (var tKVP in TOTFieldDetailsLinked)
            {
                tot = tKVP.Key;

                foreach (var rtKVP in tKVP.Value)
                {
                    rt = rtKVP.Key;

                    foreach (var totFld in rtKVP.Value)
                    {
                        if (totFld == null)
                            continue;

                        var tradXML = totFld.Ele_TradXML;
                        if (tradXML == null)
                            continue;

                        // The match is exact and case-sensitive. Null rows, a null TradXML, and
                        // any value other than "T", "X" or "TX" leave the row out of both views.
                        switch (tradXML.Value)
                        {
                            case "T":
                                AddOrInitTotFieldDetailsDictionary(TOTFieldDetailsLinkedT, tot, rt, totFld);
                                break;
                            case "X":
                                AddOrInitTotFieldDetailsDictionary(TOTFieldDetailsLinkedX, tot, rt, totFld);
                                break;
                            // For example, a row for TOT "A", record 2, marked "TX" goes into both
                            // TOTFieldDetailsLinkedT["A"][2] and TOTFieldDetailsLinkedX["A"][2] as
                            // the same object.
                            case "TX":
                                AddOrInitTotFieldDetailsDictionary(TOTFieldDetailsLinkedT, tot, rt, totFld);
                                AddOrInitTotFieldDetailsDictionary(TOTFieldDetailsLinkedX, tot, rt, totFld);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If this TOTFieldDetailsDocumentProcessor has a ParentProcessor, and the TOTFieldDetailsLinked property
        /// is not yet loaded, then load it by copying the parent reference.
        /// </summary>
        protected void LinkToParent()
        {
            // On the base path the linked index is the same dictionary object as
            // TOTFieldDetailsInCurrentDocument, not a copy.
            if (IsBase)
            {
                TOTFieldDetailsLinked = TOTFieldDetailsInCurrentDocument;
                return;
            }
            
            // Clone the TOT Field Detail Definitions
            TOTFieldDetailsLinked = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            // A new outer dictionary, new inner dictionaries and new lists are made, while the
            // TOTFieldDetail objects themselves stay shared. Because of this, the removals and
            // additions below leave the parent's index unchanged.
            foreach (var t1KVP in ParentProcessor.TOTFieldDetailsLinked)
            {
                TOTFieldDetailsLinked[t1KVP.Key] = new Dictionary<uint, List<TOTFieldDetail>>(t1KVP.Value);

                foreach (var t2KVP in t1KVP.Value)
                {
                    // This replaces the list reference copied by the inner dictionary constructor
                    // with a fresh list, so changes here do not reach the parent's list.
                    TOTFieldDetailsLinked[t1KVP.Key][t2KVP.Key] = new List<TOTFieldDetail>(t2KVP.Value);  
                }
                
            }

            // Perform removals as specified in 8.3.2 Table of Transaction (TOT) Amplifying Information
            foreach (var removeRow in RemoveRows)
            {
                var rr = removeRow;
                // Ele_TOT and Ele_RecordNum are read without null checks, so each RemoveRow is
                // expected to carry both.
                string tot = rr.Ele_TOT.Value;
                uint rt = rr.Ele_RecordNum.Value;

                // A RemoveRow naming a TOT or record number that the inherited index does not hold
                // is ignored.
                if (!TOTFieldDetailsLinked.ContainsKey(tot) || !TOTFieldDetailsLinked[tot].ContainsKey(rt))
                    continue;

                var linkedDetails = TOTFieldDetailsLinked[tot][rt];                
                // Matches are gathered with ToList before removing, because removing from
                // linkedDetails while the Where query enumerates it would throw. Every matching row
                // is removed, not only the first.
                var toRemove = linkedDetails.Where(rr.EqualToTOTFieldDetail).ToList();
                foreach (var remFld in toRemove)
                {
                    linkedDetails.Remove(remFld);                    
                    RemovedFromParent.Add(remFld);
                }
            }

            // Add new display fields and update information that exists in both parent and child.
            foreach (var cLinKVP in TOTFieldDetailsInCurrentDocument)
            {
                var tot = cLinKVP.Key;

                // Removals are done before this merge. A row that is both removed and listed in
                // this document therefore ends up present, added back as this document's row.
                if(TOTFieldDetailsLinked.ContainsKey(tot))
                {
                    foreach (var crtKVP in cLinKVP.Value)
                    {
                        var recType = crtKVP.Key;

                        if(TOTFieldDetailsLinked[tot].ContainsKey(recType))
                        {
                            foreach (var totFld in crtKVP.Value)
                            {
                                // Only the first inherited row for which Duplicate returns true is
                                // matched for each current row.
                                TOTFieldDetail equalTfld =
                                    TOTFieldDetailsLinked[tot][recType].FirstOrDefault(tFld => tFld.Duplicate(totFld));

                                if (equalTfld != null)
                                {
                                        // The current row takes on the matched row's update
                                        // history before it replaces that row at its position.
                                        totFld.UpdateInfo.UpdateHistoryWithPreviousInfo(equalTfld.UpdateInfo);
                                        TOTFieldDetailsLinked[tot][recType].Replace(equalTfld, totFld);                                                                 
                                }
                                
                                 else
                                {
                                    TOTFieldDetailsLinked[tot][recType].Add(totFld);                                                                     
                                }

                            }
                        }
                        else
                        {
                            // The current document's list is stored by reference, so the linked
                            // index and TOTFieldDetailsInCurrentDocument share it.
                            TOTFieldDetailsLinked[tot][recType] = crtKVP.Value; 
                        }
                    }
                }
                else
                {
                    // When the TOT is new, the whole record-number dictionary of the current
                    // document is shared rather than copied.
                    TOTFieldDetailsLinked[tot] = cLinKVP.Value;
                }
            }
        }

        /// <summary>
        /// Initialize the TOTFieldDetailsInCurrentDocument property
        /// </summary>
        protected void RefineCurrentDocument()
        {
            // This empty dictionary is always replaced when LinkToParent runs next.
            TOTFieldDetailsLinked = new Dictionary<string, Dictionary<uint, List<TOTFieldDetail>>>();
            if (Document == null || Document.TOTFieldDetails == null || Document.TOTFieldDetails.TOTFieldDetailList == null)
                return;

            string tot;
            uint recType;
            List<TOTFieldDetail> totFldList;
            foreach (var totLvl1KVP in Document.TOTFieldDetails.TOTFieldDetailList)
            {
                tot = totLvl1KVP.Key;

                foreach (var totLvl2KVP in totLvl1KVP.Value)
                {
                    recType = totLvl2KVP.Key;
                    totFldList = totLvl2KVP.Value;

                    if (!TOTFieldDetailsInCurrentDocument.ContainsKey(tot))
                        TOTFieldDetailsInCurrentDocument[tot] = new Dictionary<uint, List<TOTFieldDetail>>();

                    if (!TOTFieldDetailsInCurrentDocument[tot].ContainsKey(recType))
                        TOTFieldDetailsInCurrentDocument[tot][recType] = new List<TOTFieldDetail>();

                    // The document's own list object is stored, replacing the empty list created
                    // just above. Rows are therefore shared with
                    // Document.TOTFieldDetails.TOTFieldDetailList.
                    TOTFieldDetailsInCurrentDocument[tot][recType] = totFldList;
                }
            }
        }
        #endregion Methods

        #region Standard Interface Methods

        /// <summary>
        /// Returns the same value as the static DocumentType, giving instance access to it.
        /// </summary>
        public string DocumentTypeName()
        {
            return DocumentType();
        }

        /// <summary>
        /// Create a string report with consolidated contents
        /// </summary>        
        public string ReportContentSummary(bool reportHistory = false)
        {
            // The report is framed by a titled header and footer. Between them it lists each TOT
            // of the merged index, and for each TOT one block per record number, either as label
            // lists or, when reportHistory is set, with each row's update history.
            var sb = new StringBuilder();

            sb.AppendLine(StringMarkup.LineBreakEmbeddedTitle("Consolidated TOT Field Details Report", '.', StringMarkup.DefaultWidth));

            // Null occurs only after a constructor given a null document. An empty index prints
            // just the header and footer.
            if (TOTFieldDetailsLinked != null)
            {                
                foreach (var totLvl1KVP in TOTFieldDetailsLinked)
                {
                    sb.AppendLine($"*TOT {totLvl1KVP.Key}*");
                    sb.AppendLine();
                    
                    // Loop through Record Types for this TOT
                    foreach (var rtLvl2KVP in totLvl1KVP.Value)
                    {
                        // In summary mode each record number gets one line of comma-separated
                        // labels, in list order.
                        if (!reportHistory)
                        {
                            var labels =
                                from tf in TOTFieldDetailsLinked[totLvl1KVP.Key][rtLvl2KVP.Key] select tf.Label;                                
                            var fields = labels.ToList().GetCsvFromList(true);

                            sb.AppendLine($"Record Type-{rtLvl2KVP.Key}");
                            sb.AppendLine($"{StringMarkup.SmallTab}Fields: {fields}");
                        }
                        else
                        {
                            // In history mode each label is followed by its update report, and the
                            // report line is added only when it is not empty.
                            foreach (var totFld in TOTFieldDetailsLinked[totLvl1KVP.Key][rtLvl2KVP.Key])
                            {
                                sb.AppendLine(totFld.Label);
                                sb.AppendLineUnlessEmpty(totFld.UpdateInfo.Report(false));
                            }                                    
                        }

                        // The blank line after each record-number block separates the blocks in
                        // both modes.
                        sb.AppendLine();
                    }                    
                }
            }
            else
                sb.AppendLine("No TOTField Details found.");

            // Append rather than AppendLine, so the report ends without a trailing newline.
            sb.Append(StringMarkup.LineBreakEmbeddedTitle("END Consolidated TOT Field Details Report", '.', StringMarkup.DefaultWidth));

            return sb.ToString();
        }

        /// <summary>
        /// Static instance of the currently supported Document Type for this processor
        /// </summary>        
        public static string DocumentType()
        {
            // The document type is the ElementName of TOTFieldDetails, and it is the same for
            // every instance.
            return TOTFieldDetails.ElementName;
        }

        #endregion Standard Interface Methods

    }
}
