/*
 * Builds lookup indexes over field definitions for the traditional ('T') and XML ('X') layouts of
 * MRT records, and answers lookups against them. The constructor first merges this document's
 * definitions over the definitions already linked by a parent processor, applying the document's
 * RemoveRow entries along the way. It then calls Index, which sorts each merged definition into
 * one of several stores: record, field, child, set or user-defined. Index then links set
 * definitions to their child definitions and record definitions to their fields. The lookup
 * methods GetFieldDefTrad, GetFieldDefXml and GetXmlRecFieldDef read only these indexes, so they
 * depend on the constructor having completed. The Report methods render the same indexes as
 * indented text.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Abstract;
    using Exceptions;
    using Interfaces;
    using Library.StringFormats;
    using Library.XML;
    using MetaData;

    /// <summary>
    /// Processor for one field-definitions document, optionally layered on a parent processor. All
    /// state is built once in the constructor. If the constructor receives a null document, every
    /// property stays null.
    /// </summary>
    [Serializable]
    public class FieldDefinitionsDocumentProcessor : IMrtDocumentProcessor
    {
        /// <summary>
        /// One user-defined field definition, paired with the span of field numbers it covers
        /// within a single record type.
        /// </summary>
        public class UdfDef
        {
            /// <summary>
            /// Item1 is the definition's field number and Item2 its upper field number. Item2
            /// equals Item1 when no upper number is given.
            /// </summary>
            public System.Tuple<uint, uint> FieldRange;
            public FieldDef FldDef;

            /// <summary>
            /// The definition's TradXML value, captured at construction; it is empty when the
            /// definition or its TradXML element is null.
            /// </summary>
            public string TradX;

            /// <summary>
            /// The definition's XMLPath element, captured at construction; it is null when the
            /// definition is null.
            /// </summary>
            public SubElements.XMLPath XPath;

            public UdfDef(FieldDef fldDef, System.Tuple<uint, uint> range)
            {
                FldDef = fldDef;
                FieldRange = range;
                XPath = FldDef == null ? null : FldDef.Ele_XMLPath;
                TradX = FldDef != null && FldDef.Ele_TradXML != null ? FldDef.Ele_TradXML.Value : string.Empty;
            }
        }

        /// <summary>
        /// Collects the user-defined field definitions that belong to one record type.
        /// </summary>
        public class UdfsInRecord
        {
            public List<UdfDef> UdfList;

            public UdfsInRecord(FieldDef fldDef)
            {
                // The constructor routes through UpdateUdfs, so the list is created and the first
                // definition filtered by the same rules as later additions.
                UpdateUdfs(fldDef);
            }

            /// <summary>
            /// Appends a definition only when its FieldID names a single record type, that is, when
            /// the lower and upper record types are equal. Definitions spanning several record
            /// types are ignored. For example, a FieldID with field number 5 and no upper field
            /// number is stored with FieldRange (5, 5).
            /// </summary>
            public void UpdateUdfs(FieldDef fldDef)
            {
                // The list is created lazily here, so it exists even when the very first
                // definition passed in is null or rejected.
                UdfList = UdfList ?? new List<UdfDef>();
                if (fldDef == null)
                {
                    return;
                }
                if (fldDef.Ele_FieldID == null || fldDef.Ele_FieldID.ValueRecordType != fldDef.Ele_FieldID.ValueRecordTypeUpper)
                {
                    return;
                }
                uint fieldNumberUpper;
                if (fldDef.Ele_FieldID.ValueFieldNumberUpper != null)
                {
                    fieldNumberUpper = fldDef.Ele_FieldID.ValueFieldNumberUpper.Value;
                }
                else
                {
                    fieldNumberUpper = fldDef.Ele_FieldID.ValueFieldNumber;
                }
                UdfList.Add(new UdfDef(fldDef,
                                       new System.Tuple<uint, uint>(fldDef.Ele_FieldID.ValueFieldNumber,
                                                                    fieldNumberUpper)));
            }
        }

        /// <summary>
        /// The order of steps matters. RemoveRows must be filled before LinkToParent, which
        /// consumes it. LinkToParent must produce FieldDefsLinked before Index reads it. ErrorList
        /// must exist before Index, because Index can add validation errors. A parent processor,
        /// when given, must itself have been fully constructed.
        /// </summary>
        public FieldDefinitionsDocumentProcessor(FieldDefinitionsDocument document,
                                                 FieldDefinitionsDocumentProcessor parentProcessor = null)
        {
            if (document == null)
            {
                return;
            }

            ErrorList = new List<MrtException_Abs>();
            Document = document;
            ParentDocumentsLinked = parentProcessor;

            // These child-info and record-link dictionaries are created only here. ClearFieldDefs
            // does not reset them, so any later Index run adds to or overwrites their existing
            // entries.
            FieldDefsLinked = new Dictionary<uint, Dictionary<string, FieldDef>>();
            ChildInfoT = new Dictionary<string, FieldDefChildInfo>();
            ChildInfoX = new Dictionary<string, FieldDefChildInfo>();
            RecordsChildFields = new Dictionary<string, FieldDefChildInfo>();

            if (Document != null && Document.FieldDefinitions != null &&
                Document.FieldDefinitions.ValidMrtSubElementsPresent != null)
            {
                // Only the RemoveRow sub-elements of this document are kept. They are applied to
                // the parent's definitions, not to this document's own definitions.
                RemoveRows = Document.FieldDefinitions.ValidMrtSubElementsPresent.OfType<RemoveRow>().ToList();
            }
            else
            {
                RemoveRows = new List<RemoveRow>();
            }
            RemovedFromParent = new List<FieldDef>();
            LinkToParent();
            Index();
        }

        /// <summary>
        /// TRadXML Information w/ Multiple FieldDef
        /// </summary>
        public Dictionary<string, List<FieldDef>> AllFieldDefsByTradXml { get; protected set; }

        /// <summary>
        /// Child definitions for the traditional layout, indexed by record type, then field number,
        /// then FieldID value. These are definitions whose InfoItem type is Child.
        /// </summary>
        public Dictionary<uint, Dictionary<uint, Dictionary<string, FieldDef>>> ChildFieldDefsT { get; protected set; }

        /// <summary>
        /// XML-layout counterpart of ChildFieldDefsT, with the same three-level key structure.
        /// </summary>
        public Dictionary<uint, Dictionary<uint, Dictionary<string, FieldDef>>> ChildFieldDefsX { get; protected set; }

        /// <summary>
        /// Maps a Set definition's FieldID value to the child definitions that share its record
        /// type and field number in the traditional layout.
        /// </summary>
        public Dictionary<string, FieldDefChildInfo> ChildInfoT { get; protected set; }

        public Dictionary<string, FieldDefChildInfo> ChildInfoX { get; protected set; }

        public FieldDefinitionsDocument Document { get; protected set; }

        public List<MrtException_Abs> ErrorList { get; protected set; }

        /// <summary>
        /// Non-record, non-child, non-user-defined traditional definitions, indexed by record type
        /// and then by the raw FieldID string.
        /// </summary>
        public Dictionary<uint, Dictionary<string, FieldDef>> FieldDefsDictT { get; protected set; }

        public Dictionary<uint, Dictionary<string, FieldDef>> FieldDefsDictX { get; protected set; }

        /// <summary>
        /// The merged definitions after parent linking and removals, indexed by record type and
        /// then by the document's own key. This dictionary is the sole input to Index.
        /// </summary>
        public Dictionary<uint, Dictionary<string, FieldDef>> FieldDefsLinked { get; protected set; }

        /// <summary>
        /// Record-level traditional definitions keyed by record type number. A later definition
        /// with the same record type replaces an earlier one.
        /// </summary>
        public Dictionary<uint, FieldDef> FieldDefsRecordsT { get; protected set; }

        /// <summary>
        /// Record-level XML definitions keyed by their XML path value. TryLookupXmlRecordType
        /// matches element record names against these keys.
        /// </summary>
        public Dictionary<string, FieldDef> FieldDefsRecordsX { get; protected set; }

        /// <summary>
        /// Path index over every definition filed under "X", including TX definitions. It is built
        /// only when at least one such definition exists, and stays null otherwise.
        /// </summary>
        public Indexing.IndexedXmlFieldDefs IndexedFieldDefsX { get; protected set; }

        ///<summary>
        ///Meaning that there are no parent FieldDefs
        /// </summary>
        public bool IsBase
        {
            // A parent whose merged dictionary is empty counts the same as having no parent, so
            // this document's own dictionary is then used directly.
            get { return (ParentDocumentsLinked == null || ParentDocumentsLinked.FieldDefsLinked == null || ParentDocumentsLinked.FieldDefsLinked.Count == 0); }
        }

        public FieldDefinitionsDocumentProcessor ParentDocumentsLinked { get; protected set; }

        /// <summary>
        /// Maps a record definition's FieldID value to all ordinary field definitions of that
        /// record type. Traditional and XML records share this one dictionary.
        /// </summary>
        public Dictionary<string, FieldDefChildInfo> RecordsChildFields { get; protected set; }

        public List<RemoveRow> RemoveRows { get; protected set; }

        /// <summary>
        /// Parent definitions that this document's RemoveRow entries took out of the merged set.
        /// </summary>
        public List<FieldDef> RemovedFromParent { get; protected set; }

        /// <summary>
        /// FieldIDs of traditional Set definitions, collected during indexing so their children can
        /// be attached after all definitions are sorted.
        /// </summary>
        public List<ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID> SetFldDefsToUpdateT { get; protected set; }

        public List<ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID> SetFldDefsToUpdateX { get; protected set; }

        /// <summary>
        /// User-defined field definitions grouped by their single record type. Definitions spanning
        /// several record types are not included.
        /// </summary>
        public Dictionary<uint, UdfsInRecord> UserDefinedFieldsByRecord { get; protected set; }

        /// <summary>
        /// Zero for either the record type or the field number always fails. The search scans the
        /// record type's traditional dictionary for the first entry with field number fn that is
        /// not a user-defined type. When several entries share fn, the winner depends on dictionary
        /// enumeration order. The getAll parameter is not read.
        /// </summary>
        public virtual bool GetFieldDefTrad(uint rt, uint fn, out FieldDef fldDef, bool getAll = false)
        {
            Dictionary<string, FieldDef> ddfs;
            fldDef = null;
            if (rt == 0 || fn == 0) return false;
            if (!FieldDefsDictT.TryGetValue(rt, out ddfs)) return false;
            foreach (KeyValuePair<string, FieldDef> entry in
                ddfs.Where(entry => entry.Value.Ele_FieldID.ValueFieldNumber == fn &&
                                    !entry.Value.TypeIsUdfType()))
            {
                fldDef = entry.Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolution runs in two stages. First the element's absolute path (namespace-mapped when
        /// proc is given) yields a record type through the record-level XML definitions. Then the
        /// path is matched against that record's ordinary XML definitions. Only if none of them
        /// match are the child definitions searched, one field-number group at a time. A single
        /// candidate is returned as is. Several candidates are narrowed by their TechNotes
        /// conditions.
        /// </summary>
        public virtual bool GetFieldDefXml(System.Xml.Linq.XElement ele, out FieldDef fldDef,
                                           NSMapProcessor proc = null)
        {
            fldDef = null;
            if (ele == null)
            {
                return false;
            }
            var fullXPath = proc == null
                                ? ele.GetAbsoluteXPath(false)
                                : ele.GetAbsoluteXPath(proc.Map, false);
            uint recType;
            if (!TryLookupXmlRecordType(fullXPath, out recType, proc))
            {
                return false;
            }
            Dictionary<string, FieldDef> exactMatchDict;
            //Find Exact Match First
            if (FieldDefsDictX.TryGetValue(recType, out exactMatchDict))
            {
                var listFldDef =
                    exactMatchDict.Where(d => d.Value.Ele_XMLPath != null).Select(d => d.Value).ToList();
                var listToCheck = new List<FieldDef>();
                // If exact candidates exist but none satisfies its TechNotes conditions, the
                // method returns false here and the child definitions are never consulted.
                if (XmlPathLookUp(listFldDef, fullXPath, listToCheck, proc))
                {
                    fldDef = listToCheck.Count == 1 ? listToCheck[0] : ResolveAppliesIfConditions(ele, listToCheck, proc);
                    return fldDef != null;
                }
            }
            //Find Matches to Child FieldDefs
            Dictionary<uint, Dictionary<string, FieldDef>> childDict;
            if (ChildFieldDefsX.TryGetValue(recType, out childDict))
            {
                // The first field-number group with any path match decides the result, even if
                // condition resolution within that group then yields null.
                foreach (var child in childDict)
                {
                    var listFldDef =
                    child.Value.Where(d => d.Value.Ele_XMLPath != null).Select(d => d.Value).ToList();
                    var listToCheck = new List<FieldDef>();
                    if (XmlPathLookUp(listFldDef, fullXPath, listToCheck, proc))
                    {
                        fldDef = listToCheck.Count == 1 ? listToCheck[0] : ResolveAppliesIfConditions(ele, listToCheck, proc);
                        return fldDef != null;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Succeeds only for an element sitting directly under the document root's child, that is,
        /// a path with exactly two '/' characters. Its record name must also be a key of
        /// FieldDefsRecordsX. The lookup here uses exact key equality, without namespace-prefix
        /// normalization.
        /// </summary>
        public virtual bool GetXmlRecFieldDef(System.Xml.Linq.XElement entity, out FieldDef recTypeFieldDef)
        {
            recTypeFieldDef = null;
            if (entity == null)
            {
                return false;
            }
            var fullXPath = entity.GetAbsoluteXPath(false);
            if (entity.Document == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(fullXPath))
            {
                return false;
            }
            string name;
            return GetXmlRecordName(entity, out name, true) && FieldDefsRecordsX.TryGetValue(name, out recTypeFieldDef);
        }

        ///<summary>
        ///Populates the ErrorList if there are any paths missing parents
        ///</summary>
        public void ValidateXmlFieldDefsHaveParents()
        {
            var indexedX = IndexedFieldDefsX;
            if (indexedX == null)
            {
                return;
            }
            var allPathsByLevel = indexedX.AllPathsByLevel;
            if (allPathsByLevel == null)
            {
                return;
            }
            var missingParents = indexedX.AllPaths.Where(p => p.ClosestAncestorLinkedPath == null && p.PathInfo.Level != 1);
            foreach (var parentLess in missingParents)
            {
                ErrorList.Add(new FieldDefXmlPathMissingParentException(parentLess));
            }
        }

        /// <summary>
        /// Builds the record type → field number → FieldID value nesting on demand. A second
        /// definition with the same FieldID value under the same record and field number replaces
        /// the first.
        /// </summary>
        protected void AddOrInitChildFieldDefDictionary(IDictionary<uint, Dictionary<uint, Dictionary<string, FieldDef>>> d, uint recType, FieldDef fldDef)
        {
            if (fldDef == null)
            {
                return;
            }
            var fldNum = fldDef.Ele_FieldID.ValueFieldNumber;
            // The innermost key is FieldID.Value. FieldDefsDict* instead use GetValueRaw, so the
            // two stores are keyed by different accessors.
            var val = fldDef.Ele_FieldID.Value;
            if (d.ContainsKey(recType))
            {
                var subd = d[recType];
                if (!subd.ContainsKey(fldNum))
                {
                    d[recType][fldNum] = new Dictionary<string, FieldDef>
                                         {
                                             {val, fldDef}
                                         };
                }

                d[recType][fldNum][val] = fldDef;
            }
            else
            {
                var subD = new Dictionary<uint, Dictionary<string, FieldDef>>();
                subD[fldNum] = new Dictionary<string, FieldDef>
                               {
                                   {val, fldDef}
                               };
                d[recType] = subD;
            }
        }

        /// <summary>
        /// Files a definition under its TradXML value. "TX" is split so the definition appears in
        /// both the "T" and "X" lists. Any other non-empty value, such as "T", becomes its own key.
        /// Definitions with no TradXML value are skipped.
        /// </summary>
        protected void AddOrInitFieldDefByTypeDictionary(IDictionary<string, List<FieldDef>> d,
                                                         FieldDef fldDef)
        {
            if (fldDef == null)
            {
                return;
            }
            if (fldDef.Ele_TradXML == null || string.IsNullOrEmpty(fldDef.Ele_TradXML.Value))
            {
                return;
            }
            var tx = fldDef.Ele_TradXML.Value;
            if (tx == "TX")
            {
                tx = "T";
                UpdateByTradXml(d, fldDef, "X");
            }
            UpdateByTradXml(d, fldDef, tx);
        }

        /// <summary>
        /// Definitions whose FieldID is missing, or whose raw value cannot be read, are dropped
        /// silently. An existing key is overwritten, so the last definition processed for a given
        /// FieldID string wins.
        /// </summary>
        protected void AddOrInitFieldDefDictionary(IDictionary<uint, Dictionary<string, FieldDef>> d, uint recType, FieldDef fldDef)
        {
            if (fldDef == null)
            {
                return;
            }
            string val;
            if (fldDef.Ele_FieldID == null || !fldDef.Ele_FieldID.GetValueRaw(out val, false))
            {
                return;
            }
            if (d.ContainsKey(recType))
            {
                d[recType][val] = fldDef;
            }
            else
            {
                var subD = new Dictionary<string, FieldDef>();
                subD[val] = fldDef;
                d[recType] = subD;
            }
        }

        /// <summary>
        /// Same single-record-type filter as UdfsInRecord.UpdateUdfs. A definition that fails it
        /// creates no dictionary entry at all.
        /// </summary>
        protected void AddOrInitUserDefinedFieldsByRecordDictionary(IDictionary<uint, UdfsInRecord> d, FieldDef fldDef)
        {
            if (fldDef == null)
            {
                return;
            }

            if (fldDef.Ele_FieldID != null && fldDef.Ele_FieldID.ValueRecordType == fldDef.Ele_FieldID.ValueRecordTypeUpper)
            {
                uint rt = fldDef.Ele_FieldID.ValueRecordType;
                if (!d.ContainsKey(rt))
                {
                    d[rt] = new UdfsInRecord(fldDef);
                } else
                {
                    d[rt].UpdateUdfs(fldDef);
                }
            }
        }

        /// <summary>
        /// Resets only the stores that Index fills directly. FieldDefsLinked and the linkage
        /// dictionaries created in the constructor are kept.
        /// </summary>
        protected void ClearFieldDefs()
        {
            FieldDefsDictT = new Dictionary<uint, Dictionary<string, FieldDef>>();
            FieldDefsDictX = new Dictionary<uint, Dictionary<string, FieldDef>>();
            AllFieldDefsByTradXml = new Dictionary<string, List<FieldDef>>();
            UserDefinedFieldsByRecord = new Dictionary<uint, UdfsInRecord>();
            FieldDefsRecordsT = new Dictionary<uint, FieldDef>();
            FieldDefsRecordsX = new Dictionary<string, FieldDef>();
            ChildFieldDefsT = new Dictionary<uint, Dictionary<uint, Dictionary<string, FieldDef>>>();
            ChildFieldDefsX = new Dictionary<uint, Dictionary<uint, Dictionary<string, FieldDef>>>();
            SetFldDefsToUpdateT = new List<ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID>();
            SetFldDefsToUpdateX = new List<ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID>();
        }

        /// <summary>
        /// An element detached from any XDocument is rejected. Otherwise its absolute path goes to
        /// the string overload.
        /// </summary>
        protected bool GetXmlRecordName(System.Xml.Linq.XElement ele, out string name, bool mustBeRecordFldDef = false)
        {
            name = string.Empty;
            var fullXPath = ele.GetAbsoluteXPath(false);
            if (ele.Document == null)
            {
                return false;
            }
            return GetXmlRecordName(fullXPath, out name, mustBeRecordFldDef);
        }

        /// <summary>
        /// Returns the path segment after the second '/'. For "/Tx/Rec/Field" there are three
        /// slashes; the substring after the second slash is "Rec/Field", which is then cut to
        /// "Rec". With mustBeRecordFldDef set, only paths with exactly two slashes, such as
        /// "/Tx/Rec", qualify.
        /// </summary>
        protected bool GetXmlRecordName(string fullEntityPathInlcludingTransaction, out string name, bool mustBeRecordFldDef = false)
        {
            name = string.Empty;
            int totalLevels = fullEntityPathInlcludingTransaction.Count(c => c == '/');
            if (totalLevels < 2)
            {
                return false;
            }
            if (mustBeRecordFldDef && totalLevels != 2)
            {
                return false;
            }
            if (string.IsNullOrEmpty(fullEntityPathInlcludingTransaction))
            {
                return false;
            }
            name = fullEntityPathInlcludingTransaction.Substring(fullEntityPathInlcludingTransaction.IndexOf('/',
                                                                                                            fullEntityPathInlcludingTransaction
                                                                                                                .IndexOf
                                                                                                                ('/') +
                                                                                                            1) +
                                                                 1);
            if (name.Contains('/'))
            {
                name = name.Substring(0, name.IndexOf('/'));
            }
            return true;
        }

        /// <summary>
        /// Rebuilds every index from FieldDefsLinked. Each definition with a FieldID is first filed
        /// by TradXML. Then, in this order: user-defined types go only to
        /// UserDefinedFieldsByRecord, record-type IDs go to the record stores, Child InfoItems go
        /// to the child stores, and everything else goes to the per-record field dictionaries. The
        /// two linking passes and the XML path index run only after all definitions are sorted,
        /// because they read the completed stores.
        /// </summary>
        protected void Index()
        {
            ClearFieldDefs();
            foreach (var byRecord in FieldDefsLinked)
            {
                foreach (var fld in byRecord.Value)
                {
                    var fldDef = fld.Value;
                    if (fldDef == null)
                    {
                        continue;
                    }
                    var fieldID = fldDef.Ele_FieldID;
                    if (fieldID == null)
                    {
                        continue;
                    }
                    // This runs before the user-defined check, so user-defined definitions also
                    // appear in AllFieldDefsByTradXml and therefore in the XML path index.
                    AddOrInitFieldDefByTypeDictionary(AllFieldDefsByTradXml, fldDef);
                    if (fldDef.TypeIsUdfType())
                    {
                        AddOrInitUserDefinedFieldsByRecordDictionary(UserDefinedFieldsByRecord, fldDef);
                        continue;
                    }
                    var tX = fldDef.Ele_TradXML.Value;
                    if (fieldID.ValueType == ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID.eFieldIDType.Record)
                    {
                        var rt = fldDef.Ele_FieldID.ValueRecordType;
                        if (tX == "T" || tX == "TX")
                        {
                            FieldDefsRecordsT[rt] = fldDef;
                        }
                        if (tX == "X" || tX == "TX")
                        {
                            // XML record definitions are keyed by path text rather than record
                            // number, because XML lookups start from an element path.
                            FieldDefsRecordsX[fldDef.Ele_XMLPath.Values.Value] = fldDef;
                        }
                        continue;
                    }
                    var hasChildFldDefs = false;
                    var isSetElement = false;
                    if (fldDef.Ele_InfoItem != null)
                    {
                        switch (fldDef.Ele_InfoItem.Type)
                        {
                            case SubElements.InfoItem.eInfoItemType.Child:
                                hasChildFldDefs = true;
                                break;

                            // A Set definition is still stored as an ordinary field below. It is
                            // only additionally remembered so that LinkChildFieldDefsToParents can
                            // attach its children.
                            case SubElements.InfoItem.eInfoItemType.Set:
                                isSetElement = true;
                                break;
                        }
                    }
                    switch (tX)
                    {
                        case "T":
                            {
                                if (hasChildFldDefs)
                                {
                                    // Child definitions are kept out of FieldDefsDictT, so
                                    // GetFieldDefTrad never returns them directly.
                                    AddOrInitChildFieldDefDictionary(ChildFieldDefsT, fldDef.Ele_FieldID.ValueRecordType,
                                                                     fldDef);
                                    continue;
                                }
                                if (isSetElement)
                                {
                                    SetFldDefsToUpdateT.Add(fieldID);
                                }
                                AddOrInitFieldDefDictionary(FieldDefsDictT, fldDef.Ele_FieldID.ValueRecordType,
                                                            fldDef);
                                continue;
                            }
                        case "X":
                            {
                                if (hasChildFldDefs)
                                {
                                    AddOrInitChildFieldDefDictionary(ChildFieldDefsX, fldDef.Ele_FieldID.ValueRecordType,
                                                                     fldDef);
                                    continue;
                                }
                                if (isSetElement)
                                {
                                    SetFldDefsToUpdateX.Add(fieldID);
                                }
                                AddOrInitFieldDefDictionary(FieldDefsDictX, fldDef.Ele_FieldID.ValueRecordType,
                                                            fldDef);
                                continue;
                            }
                        case "TX":
                            {
                                if (hasChildFldDefs)
                                {
                                    AddOrInitChildFieldDefDictionary(ChildFieldDefsT, fldDef.Ele_FieldID.ValueRecordType,
                                                                     fldDef);
                                    AddOrInitChildFieldDefDictionary(ChildFieldDefsX, fldDef.Ele_FieldID.ValueRecordType,
                                                                     fldDef);
                                    continue;
                                }
                                if (isSetElement)
                                {
                                    SetFldDefsToUpdateT.Add(fieldID);
                                    SetFldDefsToUpdateX.Add(fieldID);
                                }
                                AddOrInitFieldDefDictionary(FieldDefsDictT, fldDef.Ele_FieldID.ValueRecordType,
                                                            fldDef);
                                AddOrInitFieldDefDictionary(FieldDefsDictX, fldDef.Ele_FieldID.ValueRecordType,
                                                            fldDef);
                                continue;
                            }
                        // TradXML values other than T, X and TX leave the definition in
                        // AllFieldDefsByTradXml only.
                        default:
                            {
                                continue;
                            }
                    }
                }
            }
            LinkChildFieldDefsToParents();
            LinkFieldDefsToRecords();
            if (AllFieldDefsByTradXml.ContainsKey("X"))
            {
                IndexedFieldDefsX = new Indexing.IndexedXmlFieldDefs(AllFieldDefsByTradXml["X"]);
                // Runs only when the path index was just built. It appends to the ErrorList
                // created in the constructor.
                ValidateXmlFieldDefsHaveParents();
            }
        }

        /// <summary>
        /// Each remembered Set FieldID is matched to the child group stored under the same record
        /// type and field number. The resulting FieldDefChildInfo is keyed by the Set definition's
        /// FieldID value. For example, a Set at record 2, field 10 collects every Child definition
        /// at record 2, field 10. Sets without children are skipped.
        /// </summary>
        protected void LinkChildFieldDefsToParents()
        {
            foreach (var fldId in SetFldDefsToUpdateT)
            {
                ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID id = fldId;
                Dictionary<uint, Dictionary<string, FieldDef>> subdict;
                if (!ChildFieldDefsT.TryGetValue(id.ValueRecordType, out subdict))
                {
                    continue;
                }
                Dictionary<string, FieldDef> childDict;
                if (!subdict.TryGetValue(id.ValueFieldNumber, out childDict))
                {
                    continue;
                }
                if(childDict == null || childDict.Count == 0)
                {
                    continue;
                }
                // The Set definition is fetched back by record type and FieldID.Value. This relies
                // on its having been filed in FieldDefsDictT under that same string during Index.
                var newChild = FieldDefsDictT[id.ValueRecordType][id.Value];
                var fldChildInfo = new FieldDefChildInfo(childDict);
                ChildInfoT[newChild.Ele_FieldID.Value] = fldChildInfo;
            }
            foreach (var fldId in SetFldDefsToUpdateX)
            {
                ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.FieldID id = fldId;
                Dictionary<uint, Dictionary<string, FieldDef>> subdict;
                if (!ChildFieldDefsX.TryGetValue(id.ValueRecordType, out subdict))
                {
                    continue;
                }
                Dictionary<string, FieldDef> childDict;
                if (!subdict.TryGetValue(id.ValueFieldNumber, out childDict))
                {
                    continue;
                }
                if (childDict == null || childDict.Count == 0)
                {
                    continue;
                }
                var newChild = FieldDefsDictX[id.ValueRecordType][id.Value];
                var fldChildInfo = new FieldDefChildInfo(childDict);
                ChildInfoX[newChild.Ele_FieldID.Value] = fldChildInfo;
            }
        }

        /// <summary>
        /// Every record definition receives the full dictionary of ordinary fields for its record
        /// type. Both passes write to RecordsChildFields under the record's FieldID value. A TX
        /// record definition sits in both record stores, so its XML entry replaces the traditional
        /// one.
        /// </summary>
        protected void LinkFieldDefsToRecords()
        {
            foreach (var rt in FieldDefsRecordsT.Select(kv => kv.Key))
            {
                uint recordType = rt;
                Dictionary<string, FieldDef> childDict;
                if (!FieldDefsDictT.TryGetValue(recordType, out childDict))
                {
                    continue;
                }
                if (childDict == null || childDict.Count == 0)
                {
                    continue;
                }
                var recordFldDef = FieldDefsRecordsT[recordType];
                RecordsChildFields[recordFldDef.Ele_FieldID.Value] = new FieldDefChildInfo(childDict);
            }
            foreach (var fRecord in FieldDefsRecordsX)
            {
                var rt = fRecord.Value.Ele_FieldID.ValueRecordType;
                Dictionary<string, FieldDef> childDict;
                if (!FieldDefsDictX.TryGetValue(rt, out childDict))
                {
                    continue;
                }
                if (childDict == null || childDict.Count == 0)
                {
                    continue;
                }
                var recordFldDef = FieldDefsRecordsX[fRecord.Key];
                RecordsChildFields[recordFldDef.Ele_FieldID.Value] = new FieldDefChildInfo(childDict);
            }
        }

        /// <summary>
        /// Produces FieldDefsLinked. A base document uses its own dictionary directly. Otherwise
        /// the parent's merged definitions are copied one record type at a time, the RemoveRow
        /// entries are applied, and then this document's definitions are laid over the result.
        /// </summary>
        protected void LinkToParent()
        {
            if (IsBase) //No Parent to Link
            {
                FieldDefsLinked = Document.FieldDefinitions.FieldDefsDict;
            }
            else //Merge All Parent Fields with this
            {
                FieldDefsLinked = new Dictionary<uint, Dictionary<string, FieldDef>>();
                foreach (var rt in ParentDocumentsLinked.FieldDefsLinked)
                {
                    // Each record's inner dictionary is copied, so removals and replacements here
                    // do not alter the parent's dictionaries. The FieldDef objects themselves are
                    // the same instances the parent holds.
                    FieldDefsLinked[rt.Key] = new Dictionary<string, FieldDef>(rt.Value);
                }
                // Removals run before this document's additions. A row that is removed and
                // redefined in this document therefore ends up as the new definition.
                foreach (var remove in RemoveRows)
                {
                    var uRemove = remove;
                    uint rt = uRemove.Ele_FieldRef.Values.ValueRecordType;
                    if (!FieldDefsLinked.ContainsKey(rt))
                    {
                        continue;
                    }
                    var fldsToRemove =
                        FieldDefsLinked[rt].Where(entry => entry.Value.Ele_FieldRef.Values.Value == uRemove.Ele_FieldRef.Values.Value).ToList();
                    if(fldsToRemove.Count == 0)
                    {
                        continue;
                    }
                    foreach (var toRemove in fldsToRemove)
                    {
                        RemovedFromParent.Add(toRemove.Value);
                        FieldDefsLinked[rt].Remove(toRemove.Key);
                    }
                }
                foreach (var rt in Document.FieldDefinitions.FieldDefsDict)
                {
                    var recType = rt.Key;
                    if (FieldDefsLinked.ContainsKey(recType))
                    {
                        foreach (var add in rt.Value)
                        {
                            string addKey = add.Key;
                            var addVal = add.Value;
                            if (FieldDefsLinked[recType].ContainsKey(addKey))
                            {
                                // The replacing definition takes on the replaced definition's
                                // update history before it takes its place under the same key.
                                addVal.UpdateInfo.UpdateHistoryWithPreviousInfo(FieldDefsLinked[recType][addKey].UpdateInfo); //concat
                                FieldDefsLinked[recType][addKey] = addVal; //combine
                            }
                            else
                            {
                                FieldDefsLinked[recType][addKey] = addVal;
                            }
                        }
                    }
                    else
                    {
                        // A record type absent from the parent takes this document's inner
                        // dictionary itself, not a copy.
                        FieldDefsLinked[recType] = rt.Value; //combine
                    }
                }
            }
        }

        /// <summary>
        /// Writes either the full XML of the definition or a one-line FieldID/FieldRef summary. An
        /// update-history line follows only when update paths exist. Child definitions are listed
        /// from ChildInfoT or ChildInfoX according to the layout flags.
        /// </summary>
        protected string ReportFieldDefDetail(FieldDef fdt, bool reportHistory = true,
                                                          bool reportChildren = true, bool reportFullFieldDetail = false)
        {
            var sb = new StringBuilder();
            if (fdt == null) return sb.ToString();
            if (reportFullFieldDetail)
            {
                sb.AppendLine("FieldDef details:");
                sb.AppendLine(fdt.XmlElement.ToString());
            }
            else
            {
                sb.AppendLine(string.Format("FieldDef FieldID: {0}, FieldRef: {1}",
                                        fdt.Ele_FieldID.Value,
                                        fdt.Ele_FieldRef.Values.Value));
            }
            if (reportHistory)
            {
                if (fdt.UpdateInfo.XmlUpdatePaths.Any())
                {
                    sb.AppendLineUnlessEmpty(string.Format("{0}{1} {2}", StringMarkup.SmallTab,
                                                                         fdt.Ele_FieldID.Value,
                                                                         fdt.UpdateInfo.Report(false)));
                }
            }
            if (reportChildren)
            {
                if (fdt.IsTraditional && ChildInfoT.ContainsKey(fdt.Ele_FieldID.Value))
                {
                    var ch = ChildInfoT[fdt.Ele_FieldID.Value];
                    sb.AddNewLines(StringMarkup.LineBreakEmbeddedTitle(
                        string.Format("{0} Child FieldDefs (Traditional)", fdt.Ele_FieldID.Value), '.', 40));
                    // Children are reported with reportChildren set to false, so the listing goes
                    // only one level deep.
                    sb.AddNewLines(
                        ReportFieldDefDetails(ch.ChildFieldDefs.Values.ToList(), reportHistory, false,
                                              reportFullFieldDetail), true, false);
                    sb.AddNewLines(StringMarkup.LineBreakEmbeddedTitle(
                        string.Format("END {0} Child FieldDefs", fdt.Ele_FieldID.Value), '.', 40));
                    sb.AppendLine();
                }
                if (fdt.IsXml && ChildInfoX.ContainsKey(fdt.Ele_FieldID.Value))
                {
                    var ch = ChildInfoX[fdt.Ele_FieldID.Value];
                    sb.AddNewLines(
                        StringMarkup.LineBreakEmbeddedTitle(
                            string.Format("{0} Child FieldDefs (XML)", fdt.Ele_FieldID.Value), '.', 40));
                    sb.AddNewLines(
                        ReportFieldDefDetails(ch.ChildFieldDefs.Values.ToList(), reportHistory, false,
                                              reportFullFieldDetail), true, false);
                    sb.AddNewLines(StringMarkup.LineBreakEmbeddedTitle(
                        string.Format("END {0} Child FieldDefs", fdt.Ele_FieldID.Value), '.', 40));
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }

        protected string ReportFieldDefDetails(List<FieldDef> fieldDefs, bool reportHistory = true,
                                                              bool reportChildren = true,
                                                              bool reportFullFieldDetail = false)
        {
            var sb = new StringBuilder();
            foreach (var fdt in fieldDefs)
            {
                sb.Append(ReportFieldDefDetail(fdt, reportHistory, reportChildren, reportFullFieldDetail));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Like ReportFieldDefDetail, but it walks the XML path tree. Descendants are reported with
        /// reportChildren set to true, so the whole subtree below linkedPath is printed
        /// recursively.
        /// </summary>
        protected string ReportLinkedXmlPathDetail(Indexing.LinkedXmlPath linkedPath, bool reportHistory = true,
                                                   bool reportChildren = true, bool reportFullFieldDetail = false)
        {
            var sb = new StringBuilder();
            if (linkedPath == null) return sb.ToString();
            if (reportFullFieldDetail)
            {
                sb.AppendLine(string.Format("Path: {0}", linkedPath.PathInfo.Path));
                sb.AppendLine("LinkedXmlPath details:");
                sb.AppendLine(linkedPath.FieldDef.XmlElement.ToString());
            }
            else
            {
                sb.AppendLine(string.Format("FieldID: {0}, FieldRef: {1}",
                                        linkedPath.FieldDef.Ele_FieldID.Value,
                                        linkedPath.FieldDef.Ele_FieldRef.Values.Value));
                sb.AppendLine(string.Format("{0}{1}", StringMarkup.SmallTab, linkedPath.PathInfo.Path));
            }
            if (reportHistory)
            {
                if (linkedPath.FieldDef.UpdateInfo.XmlUpdatePaths.Any())
                {
                    sb.AppendLineUnlessEmpty(string.Format("{0}{1} {2}", StringMarkup.SmallTab,
                                                                         linkedPath.FieldDef.Ele_FieldID.Value,
                                                                         linkedPath.FieldDef.UpdateInfo.Report(false)));
                }
            }
            if (reportChildren)
            {
                if (linkedPath.ClosestDescendantLinkedPaths.Any())
                {
                    var children = linkedPath.ClosestDescendantLinkedPaths;
                    sb.AddNewLines(StringMarkup.LineBreakEmbeddedTitle(
                        string.Format("{0} Sub Elements", linkedPath.FieldDef.Ele_FieldID.Value), '.', 40));
                    sb.AddNewLines(ReportLinkedXmlPathDetails(children, reportHistory, true,
                                                              reportFullFieldDetail), true, false);
                    sb.AddNewLines(StringMarkup.LineBreakEmbeddedTitle(
                        string.Format("END {0} Sub Elements", linkedPath.FieldDef.Ele_FieldID.Value), '.', 40));
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }

        protected string ReportLinkedXmlPathDetails(List<Indexing.LinkedXmlPath> linkedXmlPaths, bool reportHistory = true,
                                                   bool reportChildren = true, bool reportFullFieldDetail = false)
        {
            var sb = new StringBuilder();
            foreach (var linkedPath in linkedXmlPaths)
            {
                sb.Append(ReportLinkedXmlPathDetail(linkedPath, reportHistory, reportChildren, reportFullFieldDetail));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the first candidate, in list order, whose TechNotes resolver accepts the
        /// element. Candidates without TechNotes text can never be chosen. When no candidate
        /// matches, the result is null and the caller's lookup fails.
        /// </summary>
        protected FieldDef ResolveAppliesIfConditions(System.Xml.Linq.XElement ele, List<FieldDef> listFldDef, NSMapProcessor proc = null)
        {
            foreach (var fld in listFldDef)
            {
                if (fld.Ele_TechNotes == null || string.IsNullOrEmpty(fld.Ele_TechNotes.Value))
                {
                    continue;
                }
                var tN = fld.Ele_TechNotes.GetXmlPathDuplicateResolver;
                if (tN.MatchesConditions(ele, proc))
                {
                    return fld;
                }
            }
            return null;
        }

        /// <summary>
        /// Exact-key variant that uses the element's own path, with no namespace map or prefix
        /// normalization.
        /// </summary>
        protected bool TryLookupXmlRecordType(System.Xml.Linq.XElement ele, out uint recType)
        {
            recType = 0;
            string name;
            if (!GetXmlRecordName(ele, out name))
            {
                return false;
            }
            FieldDef recordLookup;
            if (!FieldDefsRecordsX.TryGetValue(name, out recordLookup))
            {
                return false;
            }
            recType = recordLookup.Ele_FieldID.ValueRecordType;
            return true;
        }

        /// <summary>
        /// Scans every record-level XML definition and takes the first key that equals the record
        /// name after duplicate-prefix normalization. When keys collide after normalization,
        /// dictionary enumeration order decides the result.
        /// </summary>
        protected bool TryLookupXmlRecordType(string xPath, out uint recType, NSMapProcessor proc)
        {
            recType = 0;
            string name;
            if (!GetXmlRecordName(xPath, out name))
            {
                return false;
            }
            FieldDef recordLookup = null;
            bool found = false;
            foreach (var entry in FieldDefsRecordsX)
            {
                if (XmlPathEqualsNormalizedPrefix(name, entry.Key, proc))
                {
                    recordLookup = entry.Value;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                return false;
            }
            if (recordLookup == null)
            {
                return false;
            }
            recType = recordLookup.Ele_FieldID.ValueRecordType;
            return true;
        }

        /// <summary>
        /// Appends to an existing list or starts a new one, so the same definition can be listed
        /// twice if it is filed twice under one key.
        /// </summary>
        protected void UpdateByTradXml(IDictionary<string, List<FieldDef>> d,
                                                             FieldDef fldDef, string tradXml)
        {
            if (d.ContainsKey(tradXml))
            {
                d[tradXml].Add(fldDef);
            }
            else
            {
                d[tradXml] = new List<FieldDef> { fldDef };
            }
        }

        /// <summary>
        /// Only the second argument is normalized, because dictionary keys may carry duplicate
        /// prefixes that the element path does not. Without a processor or any duplicate prefixes,
        /// the comparison is plain string equality.
        /// </summary>
        protected bool XmlPathEqualsNormalizedPrefix(string path, string pathToNormalize, NSMapProcessor proc)
        {
            if (proc == null ||
                (proc.DuplicatePrefixes == null || !proc.DuplicatePrefixes.Any()))
            {
                return path == pathToNormalize;
            }
            pathToNormalize = proc.RemoveDuplicatePrefixes(pathToNormalize);
            return pathToNormalize == path;
        }

        /// <summary>
        /// Adds each definition for which any of its XML paths matches entityPath. Results go into
        /// the caller's list, and the return value reflects that list's total contents, so callers
        /// pass a fresh list each time.
        /// </summary>
        protected bool XmlPathLookUp(List<FieldDef> xmlPaths, string entityPath, List<FieldDef> fldDefs, NSMapProcessor proc = null)
        {
            foreach (var xpFld in xmlPaths)
            {
                var xpath = xpFld.Ele_XMLPath;
                if (xpath == null)
                {
                    continue;
                }
                var xpVals = xpath.Values.ValuePaths;
                if (!xpVals.Any(vp => vp.MatchesXElementPath(entityPath, false, proc)))
                {
                    continue;
                }
                fldDefs.Add(xpFld);
            }
            return fldDefs.Any();
        }

        /// <summary>
        /// Instance access to the static DocumentType name required by the document processor
        /// interface.
        /// </summary>
        public string DocumentTypeName()
        {
            return DocumentType();
        }

        /// <summary>
        /// Writes per-record counts in key order, then the XML path tree from the first level of
        /// AllPathsByLevel, then any unlinked paths by level, then the grand totals. Traditional
        /// definitions are listed in detail under each record, while XML definitions appear only
        /// through the path tree.
        /// </summary>
        public string ReportContentSummary(bool reportHistory = false)
        {
            var sb = new StringBuilder();
            sb.AppendLine(StringMarkup.LineBreakEmbeddedTitle("Linked FieldDef Report", '.', StringMarkup.DefaultWidth));

            uint totalCount = 0;
            uint totalCountT = 0;
            uint totalCountX = 0;
            uint totalChildCountT = 0;
            uint totalChildCountX = 0;
            int count = 0;
            if (FieldDefsLinked == null || FieldDefsLinked.Count == 0)
            {
                sb.AppendLine("No Linked FieldDefs Found.");
            }
            else
            {
                foreach (var rec in FieldDefsLinked.OrderBy(e => e.Key))
                {
                    count = rec.Value.Count;
                    sb.AppendLine(string.Format("Record Type-{0} Field Definitions: {1}", rec.Key, count));
                    // The total counts every merged entry, including record-level and user-defined
                    // definitions that the T and X counts below leave out.
                    totalCount += (uint)count;
                    if (FieldDefsDictT.ContainsKey(rec.Key))
                    {
                        var dictT = FieldDefsDictT[rec.Key];
                        count = dictT.Count;
                        var childDictT = ChildFieldDefsT.ContainsKey(rec.Key) ? ChildFieldDefsT[rec.Key] : null;
                        // The child count is the number of distinct field-number groups, not of
                        // child definitions. For example, two Child definitions that both use
                        // field 10 add 1.
                        int childCountT = childDictT == null ? 0 : childDictT.Count;
                        sb.AppendLine(
                            string.Format(
                                "Traditional Record Type-{0} Field Definitions: {1}, Child Definitions: {2}, Total: {3}",
                                rec.Key,
                                count,
                                childCountT, childCountT + count));
                        sb.AppendLine();
                        totalCountT += (uint)count;
                        totalChildCountT += (uint)childCountT;
                        sb.Append(ReportFieldDefDetails(dictT.Values.ToList(), reportHistory, true, false));
                    }
                    if (FieldDefsDictX.ContainsKey(rec.Key))
                    {
                        var dictX = FieldDefsDictX[rec.Key];
                        count = dictX.Count;
                        var childDictX = ChildFieldDefsX.ContainsKey(rec.Key) ? ChildFieldDefsX[rec.Key] : null;
                        int childCountX = childDictX == null ? 0 : childDictX.Count;
                        sb.AppendLine(
                            string.Format(
                                "XML Record Type-{0} Field Definitions: {1}, Child Definitions: {2}, Total: {3}",
                                rec.Key,
                                count,
                                childCountX, count + childCountX));
                        sb.AppendLine();
                        totalCountX += (uint)count;
                        totalChildCountX += (uint)childCountX;
                    }
                    sb.AppendLine();

                }
                sb.AppendDoubleNewLine(string.Format("XML FieldDefs:"));
                if(IndexedFieldDefsX != null && IndexedFieldDefsX.AllPathsByLevel != null && IndexedFieldDefsX.AllPathsByLevel.Any())
                {
                    var xPaths = IndexedFieldDefsX.AllPathsByLevel;
                    // Only the paths of the first level key are listed. Deeper paths appear
                    // through the recursive child reporting in ReportLinkedXmlPathDetail.
                    var startPathDetail = xPaths[xPaths.Keys.First()];
                    sb.Append(ReportLinkedXmlPathDetails(startPathDetail, reportHistory, true, false));
                }
                if (IndexedFieldDefsX != null && IndexedFieldDefsX.UnlinkedPathsByLevel != null && IndexedFieldDefsX.UnlinkedPathsByLevel.Any())
                {
                    sb.AppendLine("***Unlinked Paths:***");
                    foreach (var lowerLevel in IndexedFieldDefsX.UnlinkedPathsByLevel)
                    {
                        sb.AppendLine(string.Format("Level {0} Unlinked:", lowerLevel.Key));
                        var startPathDetail = lowerLevel.Value;
                        // Unlinked paths are listed without children, because they have no linked
                        // descendants to walk.
                        sb.Append(ReportLinkedXmlPathDetails(startPathDetail, reportHistory, false, false));
                    }
                }
                sb.AppendLine();
                sb.AppendLine(string.Format("Total Field Definitions: {0}", totalCount));
                sb.AppendLine(string.Format("Total Traditional Field Definitions: {0}, InfoItem Definitions {1}, Total {2}", totalCountT, totalChildCountT, totalChildCountT + totalCountT));
                sb.AppendLine(string.Format("Total XML Field Definitions: {0}, InfoItem Definitions {1}, Total {2}", totalCountX, totalChildCountX, totalChildCountX + totalCountX));
            }

            sb.Append(StringMarkup.LineBreakEmbeddedTitle("END Linked FieldDef Report", '.', StringMarkup.DefaultWidth));
            return sb.ToString();
        }


        /// <summary>
        /// The processor's type name is the FieldDefinitions element name.
        /// </summary>
        public static string DocumentType()
        {
            return FieldDefinitions.ElementName;
        }
    }
}
