/*
 * Models one DNA data block of an XML record and checks it against quality-plan rules.
 * Construction with an XML node runs Parse, which passes each child node to Refine; Refine turns
 * each child into a typed element, or an UndefinedElement if none matches, and appends it to the
 * shared Elements list. Test then runs the base checks and a fixed series of rule methods. Each
 * rule finds elements in that list by type and writes Level 2 results either to this block's
 * Results or to the child element it judges. A rule whose triggering value is absent records
 * nothing at all, not even an Ok result.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.VendorSpecificData;
using BatchId = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.BatchId;
using DateAndTimeOfAnalaysis = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DateAndTimeOfAnalaysis;
using DnaAnalysisParty = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaAnalysisParty;
using DnaDataComment = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaDataComment;
using DnaExpertSystem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaExpertSystem;
using DnaFsaList = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaFsaList;
using DnaTypingTechnology = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DnaTypingTechnology;
using Electropherogram = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.Electropherogram;
using ErrorMessage = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.ErrorMessage;
using GeoLocation = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation.GeoLocationType;
using InstrumentManufacturerType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.InstrumentManufacturerType;
using InstrumentModelType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.InstrumentModelType;
using InstrumentSerialId = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.InstrumentSerialId;
using InstrumentSoftwareVersion = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.InstrumentSoftwareVersion;
using KitId = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.KitId;
using LabCertification = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.LabCertificationValue;
using LabCertifications = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertifications;
using LocusCategoryType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems.LocusCategory;
using LocusHeader = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.LocusHeader;
using LociInformation = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LociInformation;
using LowTemplateDnaIndicator = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LowTemplateDnaIndicator;
using MitoFragments = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragments;
using ProfilePartialIndicator = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.ProfilePartialIndicator;
using SampleCellKindType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.SampleCellKindType;
using SampleCollectionDate = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.SampleCollectionDate;
using SampleCollectionLocation = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.SampleCollectionLocation;
using SampleCollectionMethod = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.SampleCollectionMethod;
using SampleCollectionParty = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.SampleCollectionParty;
using ScopeOfAccreditation =
    DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems.ScopeOfAccreditation;
using ScopeOfAccreditations =
    DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.ScopeOfAccreditations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
{
    /// <summary>
    /// Container for the children of one DnaDataBlock node; the children are collected in the
    /// inherited Elements list and the rule checks read them from there.
    /// </summary>
    public sealed class DnaDataBlock : ContainerElement
    {
        /// <summary>
        /// Holds the XML name "DnaDataBlock" and the DNA data record namespace, reachable without
        /// an instance. It is public static and not readonly, so any code can replace it.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DnaDataBlock", Xml_Namespace.DNADataRecord);
        /// <summary>
        /// Prefix joined to every child name in Refine before comparing. It is set only by the XML
        /// constructor; the parameterless constructor leaves it null.
        /// </summary>
        private readonly string _typeSpecificPrefix;

        /// <summary>
        /// Base state needed by every instance, whether or not it is built from XML. The XML
        /// constructor chains here, so both lists exist before any parsing or testing.
        /// </summary>
        public DnaDataBlock()
        {
            // Block-level results from the rule checks are appended here. Some rules instead write
            // to the Results of the child element they judge.
            Results = new List<Result>();
            // Exactly two child types are listed as mandatory. They match the two branches in
            // Refine marked Mandatory; the list belongs to the base class, which is where it is
            // read.
            MandatoryElements = new List<Xml_Information>
            {
                DnaTypingTechnology.Info,
                LabCertifications.Info
            };
        }

        /// <summary>
        /// The assignment order matters. Parse reads RootNode, and Refine reads the prefix, so both
        /// must be set before Parse is called. Calling Parse before them would read a null node or
        /// build names with a null prefix.
        /// </summary>
        public DnaDataBlock(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Parsing happens inside the constructor, so Elements is already filled when the
            // object is returned and Test can run straight away.
            Parse();
        }

        /// <summary>
        /// The base checks run first, then the rules in a fixed order. Results are appended in that
        /// call order, so block-level results keep this order. Two rules fire for an STR block (R52
        /// and R100) and two for an mtDNA block (R53 and R099).
        /// </summary>
        public override void Test()
        {
            // The base class's own checks run before any of the block-specific rules below.
            base.Test();

            // The typing-technology rules depend on the exact text of that element. A value such
            // as "str" matches neither "STR" nor "mtDNA", so those four rules record nothing for
            // it.
            R52_DnaTypingTechnology_STR_LociInformation_Present();
            R53_DnaTypingTechnology_mtDNA_MitoFragments_Present();
            R58_DnaTypingTechnology_Other_Details_In_DnaDataComment_Field();
            R61_LabCertificationValue_Other_Details_In_DnaDataComment_Field();
            R62_ScopeOfAccreditation_Other_Details_In_DnaDataComment_Field();
            R63_SampleCellKind_Other_Details_In_DnaDataComment_Field();
            R66_InstrumentManufacturer_Other_Details_In_DnaDataComment_Field();
            R67_InstrumentModel_Other_Details_In_DnaDataComment_Field();
            R68_LocusCategory_Other_Details_In_DnaDataComment_Field();
            // R099 and R100 are the counterparts of R53 and R52: each forbids the field that the
            // other technology requires.
            R099_DnaTypingTechnology_mtDna_LociInformation_Invalid();
            R100_DnaTypingTechnology_STR_MitoFragments_Invalid();
            // The uniqueness rule does not depend on the typing technology. It runs whenever a
            // MitoFragments element exists, even in an STR block.
            R352_MitoPolymorphismSite_Unique_in_DnaDataBlock();
        }
        /// <summary>
        /// Requires a LociInformation child when the typing technology is exactly "STR". It writes
        /// one result to this block: Error if the child is missing, Ok otherwise. Nothing is
        /// written for any other technology or when the technology element is absent.
        /// </summary>
        private void R52_DnaTypingTechnology_STR_LociInformation_Present()
        {
            // This lookup returns null when the block has no DnaTypingTechnology. That case is
            // skipped here; a missing technology is a mandatory-element matter and is not this
            // rule's concern.
            DnaTypingTechnology dnaTypingTech = GetElementByType<DnaTypingTechnology>();
            if (dnaTypingTech == null)
                return;
            // Case-sensitive ordinal comparison: only the exact text "STR" triggers the rule.
            if (!dnaTypingTech.Value.Equals("STR"))
                return;
            // Only presence is tested. An empty LociInformation element still passes.
            LociInformation lociInfo = GetElementByType<LociInformation>();
            if (lociInfo == null)
            {
                // An Error is added and the method returns at once, so no Ok is added for the same
                // rule.
                Results.Add(
                    new Result(eLevel.L2,
                        "Quality Check Plan R-052 - When DNA typing technology is \"STR\", the DNA data block shall contain a LociInformation field.",
                        eResult.Error,
                        "DnaTypingTechnology is STR but no LociInformation field found."));
                return;
            }
            // Reached only for an STR block that has LociInformation, so an Ok appears only when
            // the rule actually applied.
            Results.Add(
                new Result(eLevel.L2,
                    "Quality Check Plan R-052 - When DNA typing technology is \"STR\", the DNA data block shall contain a LociInformation field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// The reverse of R52 for mtDNA. When the technology is exactly "mtDNA", any
        /// LociInformation child is an Error on this block; its absence gives one Ok.
        /// </summary>
        private void R099_DnaTypingTechnology_mtDna_LociInformation_Invalid()
        {
            DnaTypingTechnology dnaTypingTech = GetElementByType<DnaTypingTechnology>();
            if (dnaTypingTech == null)
                return;
            // Case-sensitive: "mtDNA" must match exactly, so "MTDNA" skips the rule.
            if (!dnaTypingTech.Value.Equals("mtDNA"))
                return;
            LociInformation lociInfo = GetElementByType<LociInformation>();
            // Presence alone is the fault here, whatever the element contains.
            if (lociInfo != null)
            {
                Results.Add(
                    new Result(eLevel.L2,
                        "Quality Check Plan R-099 - When DNA typing technology is \"mtDNA\", then LociInformation is not a valid field in DnaDataBlock",
                        eResult.Error,
                        "DnaTypingTechnology is mtDNA; LociInformation field not valid."));
                return;
            }
            // Ok means the rule applied (the block is mtDNA) and no LociInformation was found.
            Results.Add(
                new Result(eLevel.L2,
                    "Quality Check Plan R-099 - When DNA typing technology is \"mtDNA\", then LociInformation is not a valid field in DnaDataBlock",
                    eResult.Ok, ""));
        }
        /// <summary>
        /// For an STR block, any MitoFragments child is an Error. Its absence gives one Ok, and
        /// nothing is recorded for other technologies.
        /// </summary>
        private void R100_DnaTypingTechnology_STR_MitoFragments_Invalid()
        {
            DnaTypingTechnology dnaTypingTech = GetElementByType<DnaTypingTechnology>();
            if (dnaTypingTech == null)
                return;
            if (!dnaTypingTech.Value.Equals("STR"))
                return;
            // Only the existence of the element counts; its content is not examined here, though
            // R352 may still check it.
            MitoFragments mitoFrag = GetElementByType<MitoFragments>();
            if (mitoFrag != null)
            {
                Results.Add(
                    new Result(eLevel.L2,
                        "Quality Check Plan R-100 - When DNA typing technology is \"STR\", then MitoFragments is not a valid field in DnaDataBlock",
                        eResult.Error, "DnaTypingTechnology is STR; MitoFragments field not valid."));
                return;
            }
            // One Ok per call, written only when the technology is "STR".
            Results.Add(
                new Result(eLevel.L2,
                    "Quality Check Plan R-100 - When DNA typing technology is \"STR\", then MitoFragments is not a valid field in DnaDataBlock",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// For an mtDNA block, a MitoFragments child is required. One block-level result is
        /// written: Error if the child is missing, Ok if it exists.
        /// </summary>
        private void R53_DnaTypingTechnology_mtDNA_MitoFragments_Present()
        {
            DnaTypingTechnology dnaTypingTech = GetElementByType<DnaTypingTechnology>();
            if (dnaTypingTech == null)
                return;
            if (!dnaTypingTech.Value.Equals("mtDNA"))
                return;
            MitoFragments mitoFrag = GetElementByType<MitoFragments>();
            // A missing element gives an Error and an immediate return, so each call yields
            // exactly one result for this rule.
            if (mitoFrag == null)
            {
                Results.Add(
                    new Result(eLevel.L2,
                        "Quality Check Plan R-053 - When DNA typing technology is \"mtDNA\", the DNA data block shall contain a MitoFragments field.",
                        eResult.Error,
                        "DnaTypingTechnology is mtDNA but no MitoFragments field found."));
                return;
            }
            Results.Add(
                new Result(eLevel.L2,
                    "Quality Check Plan R-053 - When DNA typing technology is \"mtDNA\", the DNA data block shall contain a MitoFragments field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// When the typing technology is "Other", a DnaDataComment with text is required. This is
        /// the first of several rules with the same three-step pattern: a missing comment is an
        /// Error, an empty value is an Error, and anything else is Ok.
        /// </summary>
        private void R58_DnaTypingTechnology_Other_Details_In_DnaDataComment_Field()
        {
            DnaTypingTechnology dnaTypingTech = GetElementByType<DnaTypingTechnology>();
            if (dnaTypingTech == null)
                return;
            if (!dnaTypingTech.Value.Equals("Other"))
                return;
            // The comment is looked up from this block's own children, not from the technology
            // element.
            DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
            if (dnaDataComment == null)
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-058 - If DnaTypingTechnology is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error,
                        "DnaTypingTechnology is Other but no DnaDataComment field found."));
                return;
            }

            // string.IsNullOrEmpty rejects only null and "". A comment made only of spaces
            // therefore counts as having details.
            if (string.IsNullOrEmpty(dnaDataComment.Value))
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-058 - If DnaTypingTechnology is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error, "DnaDataComment field found, but no details are included."));
                return;
            }
            // Ok when the comment is present and non-empty. Its content is not checked against the
            // technology.
            Results.Add(
                new Result(eLevel.L2, "Quality Check Plan R-058 - If DnaTypingTechnology is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// Gathers every LabCertification value under LabCertifications, then checks each one whose
        /// text is "Other". Results go onto that value element's own Results, not the block's.
        /// Values other than "Other" receive no result.
        /// </summary>
        private void R61_LabCertificationValue_Other_Details_In_DnaDataComment_Field()
        {
            List<LabCertification> labCerts = new List<LabCertification>();
            if (labCerts == null)
                return;
            // Without a LabCertifications element there is nothing to collect, and the rule adds
            // no results.
            LabCertifications labCertifications = GetElementByType<LabCertifications>();
            if (labCertifications == null)
                return;
            // Each child of LabCertifications is asked for a LabCertification value. Children
            // without one are skipped, so they add nothing to the list.
            foreach (var element in labCertifications.Elements)
            {
                LabCertification labCertValue = element.GetElementByType<LabCertification>();
                if (labCertValue == null)
                    continue;
                labCerts.Add(labCertValue);
            }

            // Each "Other" value is judged on its own. For example, with two "Other" values and no
            // comment, two Errors are written, one on each value.
            foreach (LabCertification labCert in labCerts)
            {
                if (!labCert.Value.Equals("Other"))
                    continue;
                // The same block-level comment serves every "Other" value. A single non-empty
                // comment satisfies all of them at once.
                DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
                if (dnaDataComment == null)
                {
                    // The result is attached to the certification value itself, so a report can
                    // point at the exact entry that caused it.
                    labCert.Results.Add(
                        new Result(eLevel.L2, "Quality Check Plan R-061 - If LabCertificationValue is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                            eResult.Error,
                            "LabCertificationValue is Other but no DnaDataComment field found."));
                    continue;
                }

                if (string.IsNullOrEmpty(dnaDataComment.Value))
                {
                    labCert.Results.Add(
                        new Result(eLevel.L2, "Quality Check Plan R-061 - If LabCertificationValue is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                            eResult.Error, "DnaDataComment field found, but no details are included."));
                    continue;
                }
                labCert.Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-061 - If LabCertificationValue is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Ok, ""));
            }
        }

        /// <summary>
        /// Same pattern as R61, one level deeper. The rule walks LabCertifications, then each
        /// child's ScopeOfAccreditations, then each scope entry. Each entry whose text is "Other"
        /// gets its own result depending on the block's DnaDataComment.
        /// </summary>
        private void R62_ScopeOfAccreditation_Other_Details_In_DnaDataComment_Field()
        {
            List<ScopeOfAccreditation> scopeOfAccreds = new List<ScopeOfAccreditation>();
            LabCertifications labCerts = GetElementByType<LabCertifications>();
            if (labCerts == null)
                return;
            // Children of LabCertifications without a ScopeOfAccreditations element are skipped.
            // Only the scopes actually present are collected.
            foreach (var labCert in labCerts.Elements)
            {
                ScopeOfAccreditations scopes = labCert.GetElementByType<ScopeOfAccreditations>();
                if (scopes == null)
                    continue;
                // Scope elements are filtered with a type test; other kinds of children of
                // ScopeOfAccreditations are ignored.
                foreach (var scopeElement in scopes.Elements)
                {
                    // The as-cast returns null for any element that is not a ScopeOfAccreditation,
                    // and the null check below drops it from the list.
                    ScopeOfAccreditation scopeOfAccred = scopeElement as ScopeOfAccreditation;
                    if (scopeOfAccred == null)
                        continue;
                    scopeOfAccreds.Add(scopeOfAccred);
                }
            }

            // Entries are checked one by one. Every "Other" entry gets exactly one result, and
            // entries with any other text get none.
            foreach (ScopeOfAccreditation scopeOfAccred in scopeOfAccreds)
            {
                if (!scopeOfAccred.Value.Equals("Other"))
                    continue;
                DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
                if (dnaDataComment == null)
                {
                    // Results are attached to the scope entry, not the block.
                    scopeOfAccred.Results.Add(
                        new Result(eLevel.L2, "Quality Check Plan R-062 - If ScopeOfAccreditation is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                            eResult.Error,
                            "LabCertificationValue is Other but no DnaDataComment field found."));
                    continue;
                }

                if (string.IsNullOrEmpty(dnaDataComment.Value))
                {
                    scopeOfAccred.Results.Add(
                        new Result(eLevel.L2, "Quality Check Plan R-062 - If ScopeOfAccreditation is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                            eResult.Error, "DnaDataComment field found, but no details are included."));
                    continue;
                }

                scopeOfAccred.Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-062 - If ScopeOfAccreditation is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Ok, ""));
            }
        }

        /// <summary>
        /// When the block's SampleCellKind value is "Other", a non-empty DnaDataComment is
        /// required. Follows the single-element pattern of R58, with results written to the block.
        /// </summary>
        private void R63_SampleCellKind_Other_Details_In_DnaDataComment_Field()
        {
            SampleCellKindType sampleCellKind = GetElementByType<SampleCellKindType>();
            if (sampleCellKind == null)
                return;
            if (!sampleCellKind.Value.Equals("Other"))
                return;
            // The same block-level comment also serves R58, R61, R62, R66, R67 and R68. One
            // non-empty comment satisfies all of them together.
            DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
            if (dnaDataComment == null)
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-063 - If SampleCellKind is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error,
                        "SampleCellKind is Other but no DnaDataComment field found."));
                return;
            }

            // As in the other rules, only null or "" fails this check; whitespace-only text
            // passes.
            if (string.IsNullOrEmpty(dnaDataComment.Value))
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-063 - If SampleCellKind is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error, "DnaDataComment field found, but no details are included."));
                return;
            }

            Results.Add(
                new Result(eLevel.L2, "Quality Check Plan R-063 - If SampleCellKind is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// When InstrumentManufacturer is "Other", the block must carry a non-empty DnaDataComment.
        /// Writes one block result: Error for a missing or empty comment, Ok otherwise.
        /// </summary>
        private void R66_InstrumentManufacturer_Other_Details_In_DnaDataComment_Field()
        {
            InstrumentManufacturerType instrumentManufacturerType = GetElementByType<InstrumentManufacturerType>();
            if (instrumentManufacturerType == null)
                return;
            // Only the exact value "Other" triggers the rule. A missing manufacturer element also
            // exits quietly.
            if (!instrumentManufacturerType.Value.Equals("Other"))
                return;
            DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
            if (dnaDataComment == null)
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-066 - If InstrumentManufacturer is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error,
                        "InstrumentManufacturer is Other but no DnaDataComment field found."));
                return;
            }
            if (string.IsNullOrEmpty(dnaDataComment.Value))
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-066 - If InstrumentManufacturer is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error, "DnaDataComment field found, but no details are included."));
                return;
            }

            Results.Add(
                new Result(eLevel.L2, "Quality Check Plan R-066 - If InstrumentManufacturer is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                    eResult.Ok, ""));
        }
        /// <summary>
        /// The same check as R66, applied to the InstrumentModel element; the structure and
        /// outcomes are the same.
        /// </summary>
        private void R67_InstrumentModel_Other_Details_In_DnaDataComment_Field()
        {
            InstrumentModelType instrumentModelType = GetElementByType<InstrumentModelType>();
            if (instrumentModelType == null)
                return;
            if (!instrumentModelType.Value.Equals("Other"))
                return;
            DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
            if (dnaDataComment == null)
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-067 - If InstrumentModel is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error,
                        "InstrumentModel is Other but no DnaDataComment field found."));
                return;
            }
            if (string.IsNullOrEmpty(dnaDataComment.Value))
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-067 - If InstrumentModel is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Error, "DnaDataComment field found, but no details are included."));
                return;
            }

            Results.Add(
                new Result(eLevel.L2, "Quality Check Plan R-067 - If InstrumentModel is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// Collects the LocusCategory of each locus under LociInformation and checks each one whose
        /// text is "Other" against the block's DnaDataComment. Each such category gets its own
        /// result.
        /// </summary>
        private void R68_LocusCategory_Other_Details_In_DnaDataComment_Field()
        {
            List<LocusCategoryType> locusCategories = new List<LocusCategoryType>();
            LociInformation lociInfo = GetElementByType<LociInformation>();
            if (lociInfo == null)
                return;
            // Each child of LociInformation is searched for a LocusHeader, and each header for a
            // LocusCategory. A locus without either is skipped.
            foreach (var element in lociInfo.Elements)
            {
                LocusHeader locusHeader = element.GetElementByType<LocusHeader>();
                if (locusHeader == null)
                    continue;
                // Only categories that are present are listed, so a locus with no category is
                // never judged.
                LocusCategoryType locusCategory = locusHeader.GetElementByType<LocusCategoryType>();
                if (locusCategory != null)
                {
                    locusCategories.Add(locusCategory);
                }
            }

            // For example, three loci whose categories are "Other", something else and "Other",
            // with an empty comment, give two Errors, one on each "Other" category.
            foreach (LocusCategoryType locusCategoryType in locusCategories)
            {
                if (!locusCategoryType.Value.Equals("Other"))
                    continue;
                // The comment lookup is repeated for each category. Every "Other" locus is judged
                // against the same single comment.
                DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
                if (dnaDataComment == null)
                {
                    locusCategoryType.Results.Add(
                        new Result(eLevel.L2, "Quality Check Plan R-068 - If LocusCategory is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                            eResult.Error,
                            "LocusCategory is Other but no DnaDataComment field found."));
                    continue;
                }
                if (string.IsNullOrEmpty(dnaDataComment.Value))
                {
                    locusCategoryType.Results.Add(
                        new Result(eLevel.L2, "Quality Check Plan R-068 - If LocusCategory is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                            eResult.Error, "DnaDataComment field found, but no details are included."));
                    continue;
                }

                locusCategoryType.Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-068 - If LocusCategory is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.",
                        eResult.Ok, ""));
            }
        }

        /// <summary>
        /// When DnaAnalysisParty has OrganizationCategory "O", a DnaDataComment is required. The
        /// comment should mention the category: a missing or empty comment is an Error, a comment
        /// without the words is only a Warning, and a comment with them is Ok.
        /// </summary>
        private void RXXX_DnaAnalysisParty_OrganizationCategory_Is_O_Details_In_DnaDataComment_Field()
        {
            DnaAnalysisParty analysisParty = GetElementByType<DnaAnalysisParty>();
            if (analysisParty == null)
                return;
            // The category is looked up inside the analysis party element, not among this block's
            // direct children.
            var orgCat = analysisParty.GetElementByType<Common.PartyType.Elems.PartyCategoryType.Elements.OrganizationCategory>();
            if (orgCat == null)
                return;
            // Only the exact single letter "O" triggers the rule; a lowercase "o" does not.
            if (!orgCat.Value.Equals("O"))
                return;
            DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
            if (dnaDataComment == null)
            {
                Results.Add(
                    new Result(
                        eLevel.L2, 
                        "Quality Check Plan R-XXX - If DnaAnalisysParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.", 
                    eResult.Error,
                        "DnaAnalisysParty.OrganizationCategory is \"O\" but no DnaDataComment field found."));
                return;
            }
            if (string.IsNullOrEmpty(dnaDataComment.Value))
            {
                Results.Add(
                    new Result(
                        eLevel.L2, 
                        "Quality Check Plan R-XXX - If DnaAnalisysParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                        eResult.Error, 
                        "DnaAnalisysParty.OrganizationCategory is \"O\"; DnaDataComment field found, but no details are included."));
                return;
            }

            // Unlike the other comment rules, this one also checks the comment's content. It looks
            // for either of two spellings of the field name.
            string stringToFind = "OrganizationCategory";
            // The search ignores case. For example, "organizationcategory: lab" matches here.
            if ( dnaDataComment.Value.IndexOf(stringToFind, System.StringComparison.OrdinalIgnoreCase) < 0 )
            {
                // Second chance for the spaced spelling. "Organization Category: university"
                // passes here, but "Organization-Category" matches neither spelling and leads to
                // the Warning.
                if (dnaDataComment.Value.IndexOf("Organization Category", System.StringComparison.OrdinalIgnoreCase) < 0 )
                {
                    Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-XXX - If DnaAnalisysParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                            eResult.Warning,
                            "DnaAnalisysParty.OrganizationCategory is \"O\"; DnaDataComment field found, but no occurrence of \"OrganizationCategory\" or \"Organization Category\" were found in the field data."));
                    return;
                }
            }

            // Reached when the comment is non-empty and contains either spelling, ignoring case.
            Results.Add(
                new Result(
                    eLevel.L2,
                    "Quality Check Plan R-XXX - If DnaAnalisysParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// The same check as the DnaAnalysisParty rule above, with the same Error, Warning and Ok
        /// outcomes, applied to SampleCollectionParty's OrganizationCategory.
        /// </summary>
        private void RXXX1_SampleCollectionParty_OrganizationCategory_Is_O_Details_In_DnaDataComment_Field()
        {
            SampleCollectionParty analysisParty = GetElementByType<SampleCollectionParty>();
            if (analysisParty == null)
                return;
            // The local variable keeps the name analysisParty, but it holds the
            // SampleCollectionParty element found above.
            var orgCat = analysisParty.GetElementByType<Common.PartyType.Elems.PartyCategoryType.Elements.OrganizationCategory>();
            if (orgCat == null)
                return;
            if (!orgCat.Value.Equals("O"))
                return;
            DnaDataComment dnaDataComment = GetElementByType<DnaDataComment>();
            if (dnaDataComment == null)
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-XXX1 - If SampleCollectionParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                        eResult.Error,
                        "SampleCollectionParty.OrganizationCategory is \"O\" but no DnaDataComment field found."));
                return;
            }
            if (string.IsNullOrEmpty(dnaDataComment.Value))
            {
                Results.Add(
                    new Result(eLevel.L2, "Quality Check Plan R-XXX1 - If SampleCollectionParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                        eResult.Error, "SampleCollectionParty.OrganizationCategory is \"O\"; DnaDataComment field found, but no details are included."));
                return;
            }

            // Content check with the same two case-insensitive spellings. A non-empty comment with
            // neither spelling gives a Warning, not an Error.
            string stringToFind = "OrganizationCategory";
            if (dnaDataComment.Value.IndexOf(stringToFind, System.StringComparison.OrdinalIgnoreCase) < 0)
            {
                if (dnaDataComment.Value.IndexOf("Organization Category", System.StringComparison.OrdinalIgnoreCase) < 0)
                {
                    Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-XXX1 - If SampleCollectionParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                            eResult.Warning,
                        "SampleCollectionParty.OrganizationCategory is \"O\"; DnaDataComment field found, but no occurrence of \"OrganizationCategory\" or \"Organization Category\" were found in the field data."));
                    return;
                }
            }

            // Ok requires "O" as the category and a non-empty comment containing one of the two
            // spellings.
            Results.Add(
                new Result(
                    eLevel.L2,
                    "Quality Check Plan R-XXX1 - If SampleCollectionParty.OrganizationCategory is \"O\" then details shall be included in DnaDataComment field.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// Checks that each MitoPolymorphismSite value appears only once across all fragments of
        /// the block. Each site gets its own result, and each repeat also adds an Error to the
        /// block. For example, sites "73", "263", "73": the first two get Ok, the third gets an
        /// Error, and the block gets one Error.
        /// </summary>
        private void R352_MitoPolymorphismSite_Unique_in_DnaDataBlock()
        {
            MitoFragments mitoFragments = GetElementByType<MitoFragments>();
            if (mitoFragments == null)
                return;
            // All MitoFragment elements under MitoFragments are fetched as a list; a null list
            // ends the rule with no results.
            var mitoFragmentList = mitoFragments.GetElementsByType<Elems.MitoFragmentType.MitoFragment>(false);
            if(mitoFragmentList == null)
                return;
            // Site values seen so far, compared as exact strings. "73" and "073" therefore count
            // as different sites.
            List<string> mitoPolymorphismSiteList = new List<string>();
            foreach (var mitoPolymorphism in mitoFragmentList.SelectMany(f => f.GetElementsByType<Elems.MitoFragmentType.Elems.MitoPolymorphismType.MitoPolymorphism>()))
            {
                // Every polymorphism of every fragment is checked; a polymorphism without a site
                // is skipped and takes no part in the uniqueness test.
                var mitoPolymorphismSite = mitoPolymorphism.GetElementByType<Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems.MitoPolymorphismSite>();
                if (mitoPolymorphismSite == null)
                    continue;
                // A repeat is flagged on the repeating site only. The earlier site keeps the Ok it
                // was already given.
                if (mitoPolymorphismSiteList.Contains(mitoPolymorphismSite.Value))
                {
                    mitoPolymorphismSite.Results.Add(
                        new Result(eLevel.L2,
                            "Quality Check Plan R-352 - MitoPolymorphismSite shall be unique in a DnaDataBlock",
                            eResult.Error, "MitoPolymorphismSite is not unique in this DnaDataBlock."));
                    // The block gets one Error per repeat, so a value that appears three times
                    // adds two block Errors.
                    Results.Add(
                        new Result(eLevel.L2,
                            "Quality Check Plan R-352 - MitoPolymorphismSite shall be unique in a DnaDataBlock",
                            eResult.Error, "DnaDataBlock contains non unique MitoPolymorphismSite values."));
                    continue;
                }
                // Recorded only on first sight, so the list never holds duplicates. The Ok added
                // next can be followed by Errors on later sites with the same value.
                mitoPolymorphismSiteList.Add(mitoPolymorphismSite.Value);
                mitoPolymorphismSite.Results.Add(
                    new Result(eLevel.L2,
                        "Quality Check Plan R-352 - MitoPolymorphismSite shall be unique in a DnaDataBlock",
                        eResult.Ok,
                        "First offcurence of this MitoPolymorphismSite value in this DnaDataBlock. This does not mean it cannot show up again later."));
            }
        }

        /// <summary>
        /// Called from the XML constructor. Every direct child of RootNode is handed to Refine in
        /// document order, so Elements keeps that order.
        /// </summary>
        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        /// <summary>
        /// Maps one child node to a typed element and appends it to Elements. The first branch
        /// whose prefixed name matches wins. A name matching no branch becomes an UndefinedElement,
        /// so each child produces exactly one entry. Duplicate children are each appended; nothing
        /// here prevents a second DnaDataComment.
        /// </summary>
        public void Refine(XElement child)
        {
            // The node's fully qualified name is compared by exact string equality with each
            // prefixed expected name, so a different prefix makes the node undefined.
            string name = child.FullyQualifiedName();

            // Each branch builds the expected name from the same prefix, so all recognised
            // children must share the prefix given to the constructor.
            if (name == CombinePrefixAndName(_typeSpecificPrefix, DnaTypingTechnology.Info.Name)) // (Mandatory)
            {
                Elements.Add(new DnaTypingTechnology(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, DateAndTimeOfAnalaysis.Info.Name)) // (Optional)
            {
                // Some element types are built without the prefix; the node alone is passed to
                // them.
                Elements.Add(new DateAndTimeOfAnalaysis(child));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, DnaAnalysisParty.Info.Name)) // (Optional)
            {
                Elements.Add(new DnaAnalysisParty(child));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, BatchId.Info.Name)) // (Optional)
            {
                Elements.Add(new BatchId(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, KitId.Info.Name)) // (Optional)
            {
                Elements.Add(new KitId(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, LabCertifications.Info.Name)) // (Mandatory)
            {
                Elements.Add(new LabCertifications(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, ErrorMessage.Info.Name)) // (Optional)
            {
                Elements.Add(new ErrorMessage(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, DnaDataComment.Info.Name)) // (Optional)
            {
                Elements.Add(new DnaDataComment(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, SampleCollectionDate.Info.Name)) // (Optional)
            {
                Elements.Add(new SampleCollectionDate(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, SampleCellKindType.Info.Name)) // (Optional)
            {
                Elements.Add(new SampleCellKindType(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, SampleCollectionMethod.Info.Name)) // (Optional)
            {
                Elements.Add(new SampleCollectionMethod(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, SampleCollectionParty.Info.Name)) // (Optional)
            {
                // Built without the prefix, like DnaAnalysisParty. The RXXX1 rule later searches
                // inside it for an OrganizationCategory.
                Elements.Add(new SampleCollectionParty(child));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, SampleCollectionLocation.Info.Name)) // (Optional)
            {
                Elements.Add(new SampleCollectionLocation(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, GeoLocation.Info.Name)) // (Optional)
            {
                Elements.Add(new GeoLocation(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, DnaExpertSystem.Info.Name)) // (Optional)
            {
                Elements.Add(new DnaExpertSystem(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, ProfilePartialIndicator.Info.Name)) // (Optional)
            {
                Elements.Add(new ProfilePartialIndicator(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, InstrumentManufacturerType.Info.Name)) // (Optional)
            {
                Elements.Add(new InstrumentManufacturerType(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, InstrumentSerialId.Info.Name)) // (Optional)
            {
                Elements.Add(new InstrumentSerialId(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, InstrumentSoftwareVersion.Info.Name)) // (Optional)
            {
                Elements.Add(new InstrumentSoftwareVersion(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, InstrumentModelType.Info.Name)) // (Optional)
            {
                Elements.Add(new InstrumentModelType(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, LowTemplateDnaIndicator.Info.Name)) // (Optional)
            {
                Elements.Add(new LowTemplateDnaIndicator(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, LociInformation.Info.Name)) // (Conditional, required for STR, invalid for mtDNA)
            {
                // Whether this element belongs in the block depends on the typing technology.
                // Refine accepts it either way, and R52 and R099 judge it later in Test.
                Elements.Add(new LociInformation(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, MitoFragments.Info.Name)) // MitoFragments (Conditional, required for mtDNA, invalid for STR)
            {
                Elements.Add(new MitoFragments(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, DnaFsaList.Info.Name)) // (Optional)
            {
                Elements.Add(new DnaFsaList(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, Electropherogram.Info.Name)) // (Optional)
            {
                Elements.Add(new Electropherogram(child, _typeSpecificPrefix));
            }
            else if (name == CombinePrefixAndName(_typeSpecificPrefix, VendorSpecificData.Info.Name)) // VendorSpecificData (Optional)
            {
                Elements.Add(new VendorSpecificData(child, _typeSpecificPrefix));
            }
            else
            {
                // Unknown children are kept rather than dropped, so nothing in the node is
                // silently lost.
                Elements.Add(new UndefinedElement(child));
            }
        }
    }
}
