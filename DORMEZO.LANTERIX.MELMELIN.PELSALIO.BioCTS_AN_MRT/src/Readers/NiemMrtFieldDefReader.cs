/*
 * Looks up field definitions for XML elements of an MRT document through the
 * FieldDefinitionsDocumentProcessor passed to the base class. An optional NSMapProcessor, set once
 * at construction, makes path building and element lookups namespace-aware; when it is null, the
 * overloads without a map are used instead. Element lookups first resolve a FieldDef and then its
 * child info. User-defined fields are matched by absolute XPath. GetRepresentativeFieldIdentifers
 * ranks candidate identifiers for a record type and field number, drawn from XML field definitions
 * and technical-note applies-to entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements.TechNotes;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Readers
{
#pragma warning disable 1591

    /// <summary>
    /// Class: NiemMrtFieldDefReader
    /// </summary>
    public class NiemMrtFieldDefReader
        : GeneralMrtFieldDefReader
    {
        #region Private members

        #region NsMapProcessor

        /// <summary>
        /// Backing store for NsMapProcessor; when it is null, every method here takes the code path
        /// that passes no namespace map.
        /// </summary>
        private NSMapProcessor mNsMapProcessor;

        #endregion NsMapProcessor

        #endregion Private members

        #region Constructors

        /// <summary>
        /// The namespace map processor is optional, so a reader built without one still works,
        /// using map-free XPaths and lookups.
        /// </summary>
        public NiemMrtFieldDefReader
        (
            FieldDefinitionsDocumentProcessor fieldDefReader,
            NSMapProcessor nsMapProc = null
        )
            : base(fieldDefReader)
        {
            NsMapProcessor = nsMapProc;
        }

        #endregion Constructors

        #region Public properties

        public NSMapProcessor NsMapProcessor
        {
            get { return mNsMapProcessor; }
            protected set { mNsMapProcessor = value; }
        }

        #endregion Public properties

        #region Public members

        /// <summary>
        /// Returns true and sets fldDef to the first user-defined field for recType whose TradX is
        /// "TX" or "X" and whose XML paths match the element's absolute XPath; fldDef stays null
        /// whenever the result is false.
        /// </summary>
        public virtual bool FieldIsUserDefined
        (
            XElement node,
            uint recType,
            out FieldDef fldDef
        )
        {
            fldDef = null;
            // A missing or empty UDF dictionary, or one with no entry for recType, means nothing
            // can match, so the method exits before building any path.
            if
            (
                (FieldDefReader.UserDefinedFieldsByRecord == null)
                ||
                (!FieldDefReader.UserDefinedFieldsByRecord.Any())
                ||
                (!FieldDefReader.UserDefinedFieldsByRecord.ContainsKey(recType))
            )
            {
                return false;
            }

            // The path is built with the namespace map when there is one, so its prefixes are
            // comparable with the UDF paths; both branches pass the same false flag.
            string thePath =
                (NsMapProcessor == null)
                    ? node.GetAbsoluteXPath(false)
                    : node.GetAbsoluteXPath(NsMapProcessor.Map, false);

            // UDFs with any other TradX value are skipped and can never make the method return
            // true.
            IEnumerable<FieldDefinitionsDocumentProcessor.UdfDef> udfList =
                FieldDefReader.UserDefinedFieldsByRecord[recType].UdfList
                    .Where(udf => (udf.TradX == "TX") || (udf.TradX == "X"));

            foreach (FieldDefinitionsDocumentProcessor.UdfDef d in udfList)
            {
                // The XPath value is cast to ValueIsXMLPath_Abs; any other runtime type raises
                // InvalidCastException here.
                List<XmlSinglePathInfo> thePaths = ((ValueIsXMLPath_Abs) d.XPath).Values.ValuePaths;

                // UDFs are tried in list order, and the first one with any matching path wins, so
                // later matches are never reported.
                if
                (
                    thePaths.Any
                    (
                        vp => vp.MatchesXElementPath(thePath, false)
                    )
                )
                {
                    fldDef = d.FldDef;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Works in two steps: it resolves the element's FieldDef, then calls the virtual FieldDef
        /// overload, so the override below decides the child lookup.
        /// </summary>
        public virtual bool GetChildFieldInfo
        (
            XElement ele,
            out FieldDefChildInfo childFldDef
        )
        {
            childFldDef = null;

            if ((FieldDefReader == null) || (ele == null))
            {
                return false;
            }

            FieldDef fldDef;
            if (!GetFieldDefXml(ele, out fldDef))
            {
                return false;
            }

            return GetChildFieldInfo(fldDef, out childFldDef);
        }

        public virtual bool GetFieldDefXml
        (
            XElement ele,
            out FieldDef fldDef, bool getAll = false
        )
        {
            fldDef = null;
            // A null processor or element gives false with fldDef left null, without consulting
            // the processor.
            if ((FieldDefReader == null) || (ele == null))
            {
                return false;
            }

            return
                (NsMapProcessor == null)
                    ? FieldDefReader.GetFieldDefXml(ele, out fldDef)
                    : FieldDefReader.GetFieldDefXml(ele, out fldDef, NsMapProcessor);
        }

        /// <summary>
        /// Child info is looked up in ChildInfoX by the field ID string Ele_FieldID.Value; a
        /// definition with no entry yields false and a null childFldDef.
        /// </summary>
        public override bool GetChildFieldInfo
        (
            FieldDef fldDef,
            out FieldDefChildInfo childFldDef
        )
        {
            childFldDef = null;

            if ((FieldDefReader == null) || (fldDef == null))
            {
                return false;
            }

            if (FieldDefReader.ChildInfoX.ContainsKey(fldDef.Ele_FieldID.Value))
            {
                childFldDef = FieldDefReader.ChildInfoX[fldDef.Ele_FieldID.Value];
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps only the XML children from the base result; for example, if the base finds three
        /// children of which one has IsXml set, this returns true with a one-entry dictionary.
        /// </summary>
        public override bool GetRecChildFieldInfo
        (
            FieldDef fldDef,
            out FieldDefChildInfo childFldDef
        )
        {
            if (!base.GetRecChildFieldInfo(fldDef, out childFldDef))
            {
                return false;
            }

            Dictionary<string, FieldDef> childDict =
                childFldDef.ChildFieldDefs
                    .Where(cfd => cfd.Value.IsXml)
                    .ToDictionary(x => x.Key, y => y.Value);

            childFldDef = new FieldDefChildInfo(childDict);

            // When the base succeeds but no XML child remains, the result is false even though
            // childFldDef is set to an empty info object.
            return (childFldDef.ChildFieldDefs.Count > 0);
        }

        /// <summary>
        /// Gathers candidate identifiers for recType and fldNum and returns the best-ranked ones;
        /// the result can hold several entries, one, or none.
        /// </summary>
        public List<string> GetRepresentativeFieldIdentifers
        (
            uint recType,
            uint fldNum
        )
        {
            List<string> retVal = new List<string>();

            // Without linked definitions, or with none for recType, an empty list is returned
            // rather than null.
            if (FieldDefReader.FieldDefsLinked == null)
            {
                return retVal;
            }

            if (!FieldDefReader.FieldDefsLinked.ContainsKey(recType))
            {
                return retVal;
            }

            // Only XML definitions whose FieldID type is Field or HasRange can stand for a whole
            // field number.
            IEnumerable<KeyValuePair<string, FieldDef>> xmlFds =
                FieldDefReader.FieldDefsLinked[recType].Where
                (
                    e =>
                        (e.Value.IsXml)
                        &&
                        (e.Value.Ele_FieldID != null)
                        &&
                        ((e.Value.Ele_FieldID.ValueType == FieldID.eFieldIDType.Field)
                            || (e.Value.Ele_FieldID.ValueType == FieldID.eFieldIDType.HasRange))
                );

            List<FieldDef> fldsX =
                xmlFds
                    .Where(e => e.Value.Ele_FieldID.ValueFieldNumber == fldNum)
                    .Select(e => e.Value)
                    .ToList();
            // Technical-note attribute definitions supply further candidates through the
            // applies-to entries of their TechNotes.
            List<KeyValuePair<string, FieldDef>> tnFdsList =
                FieldDefReader.FieldDefsLinked[recType].Where
                (
                    e => (e.Value.FieldDefType == FieldDef.eFieldDefType.TechNotAttribute)
                         &&
                         (e.Value.Ele_TechNotes != null)
                )
                    .ToList();

            List<Tuple<string, FieldDef>> tnFdsAll1 = new List<Tuple<string, FieldDef>>();
            List<Tuple<string, FieldDef>> tnFdsAll2 = new List<Tuple<string, FieldDef>>();

            // The three passes below cover applies-to fields, information items, and repeating
            // information items; each pass adds at most its first match, so technical notes
            // contribute at most three candidates.
            if (tnFdsList.Any())
            {
                List<Tuple<XmlPathAppliesToResolver, FieldDef>> fieldResolvers =
                    tnFdsList.Select(md => new Tuple<XmlPathAppliesToResolver, FieldDef>(md.Value.Ele_TechNotes.GetXmlPathAppliesToResolver, md.Value))
                        .ToList();
                var fieldCandidates =
                    fieldResolvers.SelectMany(mr => mr.Item1.GetAppliesToFields(), (mr, matching) => new {mr, matching});
                
                var fieldMatches =
                        fieldCandidates.Where(c => (c.matching.RecordType == recType) && (c.matching.FieldNum == fldNum));
                var fieldMatchesWithTuple =
                        fieldMatches.Select(c => new {c, returnValue = new Tuple<XmlPathAppliesTo, FieldDef>(c.matching, c.mr.Item2)});
                var fieldMatchTuples =
                        fieldMatchesWithTuple.Select(c => c.returnValue);
                // Field-level matches go into tnFdsAll1, while item and repeating-item matches
                // share tnFdsAll2, so field matches are ordered ahead of them.
                var matchingXmlTags1 = fieldMatchTuples.ToList();
                
                if (matchingXmlTags1.Any())
                {
                    tnFdsAll1.Add
                    (
                        new Tuple<string, FieldDef>(matchingXmlTags1[0].Item1.FieldIdentifier, matchingXmlTags1[0].Item2)
                    );
                }

                List<Tuple<XmlPathAppliesToResolver, FieldDef>> itemResolvers =
                    tnFdsList.Select(md => new Tuple<XmlPathAppliesToResolver, FieldDef>(md.Value.Ele_TechNotes.GetXmlPathAppliesToResolver, md.Value))
                        .ToList();
                var itemCandidates =
                    itemResolvers.SelectMany(mr => mr.Item1.GetAppliesToInformationItems(), (mr, matching) => new {mr, matching});
                var itemMatches =
                        itemCandidates.Where(c => (c.matching.RecordType == recType) && (c.matching.FieldNum == fldNum));
                var itemMatchesWithTuple =
                        itemMatches.Select(c => new {c, returnValue = new Tuple<XmlPathAppliesTo, FieldDef>(c.matching, c.mr.Item2)});
                var itemMatchTuples =
                        itemMatchesWithTuple.Select(c => c.returnValue);
                var matchingXmlTags2 = itemMatchTuples.ToList();
                
                if (matchingXmlTags2.Any())
                {
                    tnFdsAll2.Add
                    (
                        new Tuple<string, FieldDef>
                        (
                            matchingXmlTags2[0].Item1.FieldIdentifier,
                            matchingXmlTags2[0].Item2
                        )
                    );
                }

                List<Tuple<XmlPathAppliesToResolver, FieldDef>> repeatingItemResolvers =
                    tnFdsList.Select(md => new Tuple<XmlPathAppliesToResolver, FieldDef>(md.Value.Ele_TechNotes.GetXmlPathAppliesToResolver, md.Value))
                        .ToList();
                var repeatingItemCandidates =
                    repeatingItemResolvers.SelectMany
                    (
                        mr => mr.Item1.GetAppliesToRepeatingInformationItems(), (mr, matching) => new {mr, matching}
                    );
                var repeatingItemMatches =
                        repeatingItemCandidates.Where(c => (c.matching.RecordType == recType) && (c.matching.FieldNum == fldNum));
                var repeatingItemMatchesWithTuple =
                        repeatingItemMatches.Select(c => new {c, returnValue = new Tuple<XmlPathAppliesToRepeatingInformationItem, FieldDef>(c.matching, c.mr.Item2)});
                var repeatingItemMatchTuples =
                        repeatingItemMatchesWithTuple.Select(c => c.returnValue);
                var matchingXmlTags3 = repeatingItemMatchTuples.ToList();
                
                if (matchingXmlTags3.Any())
                {
                    tnFdsAll2.Add
                    (
                        new Tuple<string, FieldDef>
                        (
                            matchingXmlTags3[0].Item1.FieldIdentifier,
                            matchingXmlTags3[0].Item2
                        )
                    );
                }
            }

            // Candidate order is direct XML definitions first, then field-level technical notes,
            // then item-level ones; this order decides which entry is the "first" in the later
            // picks.
            List<Tuple<string, FieldDef>> fldsAll = new List<Tuple<string, FieldDef>>();
            fldsAll.AddRange
            (
                fldsX.Select(bf => new Tuple<string, FieldDef>(bf.Ele_FieldID.Value, bf))
            );
            fldsAll.AddRange(tnFdsAll1);
            fldsAll.AddRange(tnFdsAll2);

            // A single candidate is returned as-is, skipping every filter below, even when it
            // contains '-' or is an attribute.
            if (fldsAll.Count == 1)
            {
                retVal.Add(fldsAll[0].Item1);

                return retVal;
            }

            // Identifiers containing '-' are left out of both tag lists below but can still be
            // picked by the attribute fallback.
            List<Tuple<string, FieldDef>> fldsNotComp =
                fldsAll.Where(d => !d.Item1.Contains('-')).ToList();
            // Takes identifiers that contain ":X" but don't end in "X". For example, "12:X3" lands
            // here, "12:X" and "12" go to the next list, and "12:5" goes to neither.
            List<Tuple<string, FieldDef>> tagXSansLetter =
                fldsNotComp
                    .Where(fi => (fi.Item1.Contains(":X")) && (!fi.Item1.EndsWith("X"))).ToList();
            List<Tuple<string, FieldDef>> tagNonXSansLetter =
                fldsNotComp
                    .Where
                    (
                        fi => (!fi.Item1.Contains(':'))
                              ||
                              (fi.Item1.EndsWith("X"))
                    ).ToList();

            // Every identifier without a colon, or ending in "X", is returned, and these take
            // precedence over the ":X" forms.
            if (tagNonXSansLetter.Any())
            {
                retVal.AddRange(tagNonXSansLetter.Select(f => f.Item1));

                return retVal;
            }

            // Only the first ":X" identifier is kept, so at most one is returned from this branch.
            if (tagXSansLetter.Any())
            {
                retVal.Add(tagXSansLetter[0].Item1);
            }

            // At this point retVal can only be non-empty because of the ":X" pick above.
            if (retVal.Any())
            {
                return retVal;
            }

            // As a last resort, XML attribute definitions are searched among all candidates,
            // including those the filters above dropped.
            List<Tuple<string, FieldDef>> xmlAttribFds =
                fldsAll
                    .Where(ii => ii.Item2.FieldDefType == FieldDef.eFieldDefType.XmlAttribute)
                    .ToList();

            if (xmlAttribFds.Any())
            {
                // The first attribute with condition code "M" or "M^" is preferred; otherwise the
                // first attribute in candidate order is used.
                Tuple<string, FieldDef> additionalMandAtttrib = xmlAttribFds
                    .FirstOrDefault
                    (
                        ft => (ft.Item2.Ele_CondCode != null)
                              &&
                              ((ft.Item2.Ele_CondCode.Value == "M")
                               ||
                               (ft.Item2.Ele_CondCode.Value == "M^"))
                    );

                retVal.Add(additionalMandAtttrib == null ? xmlAttribFds[0].Item1 : additionalMandAtttrib.Item1);
            }

            // An empty list means no candidate survived; for instance, zero candidates pass
            // through every filter and return empty.
            return retVal;
        }

        #endregion Public members
    }

#pragma warning restore 1591
}
