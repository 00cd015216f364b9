using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems
{
    /// <summary>
    /// Wraps the optional KitId child of a locus header; beyond the base value checks it only
    /// compares the value against the kit list held in ISO_IEC_19794_14.
    /// </summary>
    public class KitId : ValueElement
    {

        /// <summary>
        /// Name and namespace used by LocusHeader.Refine to match a child element to this class.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("KitId", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public KitId()
        {
            Results = new List<Result>();
        }

        public KitId(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <summary>
        /// Base checks run first, so their results come before the R-311 result in Results.
        /// </summary>
        public override void Test()
        {
            base.Test();
            R_311_IsMemberOfResourceFile();
        }

        /// <summary>
        /// A kit id missing from the list is reported as UNKNOWN, not ERROR, because the list can
        /// be extended and absence proves nothing.
        /// </summary>
        private void
            R_311_IsMemberOfResourceFile() //If present, the DnaKitIdentifier field shall encode an identifier for the DNA analysis kit used.
        {
            // With no kit list loaded, R-311 is skipped entirely and adds no result at all, not
            // even a SUCCESS.
            if (ISO_IEC_19794_14.DNAKitID is null || ISO_IEC_19794_14.DNAKitID.Count == 0) return;

            if (!ISO_IEC_19794_14.DNAKitID.Contains(Value))
                Results.Add(new Result(
                            eLevel.L1,
                            "Table F.1 R-311 If present, the DnaKitIdentifier field shall encode an identifier for the DNA analysis kit used.",
                            eResult.Message,
                            "The Value present was not found in the list of DNA Kit IDs found in the Resource File. Additional entries can be added to the Resource File."
                        )
                );
            else
                Results.Add(
                        new Result(eLevel.L1,
                            "Table F.1 R-311 If present, the DnaKitIdentifier field shall encode an identifier for the DNA analysis kit used.",
                            eResult.Ok, ""
                        )
                    );
        }
    }

    /// <summary>
    /// Wraps the optional BatchId child; it has no rule of its own, so only the base value checks
    /// apply.
    /// </summary>
    public class BatchId : ValueElement
    {            
        public static Xml_Information Info = new Xml_Information("BatchId", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public BatchId()
        {
            Results = new List<Result>();
        }

        public BatchId(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();            
        }
    }
    

    /// <summary>
    /// Wraps the optional AnalyzedBy child; since the element is optional, R-117 only runs when it
    /// is actually present.
    /// </summary>
    public class AnalyzedBy : Common.NonEmptyStringType
    {
        public static Xml_Information Info = new Xml_Information("AnalyzedBy", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public AnalyzedBy()
        {
            Results = new List<Result>();
        }

        public AnalyzedBy(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <summary>
        /// Base NonEmptyStringType checks run before R-117, so their results come first.
        /// </summary>
        public override void Test()
        {
            base.Test();
            R117_AnalyzedBy_NotEmpty();
        }

        private void
            R117_AnalyzedBy_NotEmpty() //AnalyzedBy is optional but cannot be null or zero-length string, and shall contain text
        {
            // Both null and "" fail R-117; a value of only whitespace is not null or empty and
            // passes here.
            if (String.IsNullOrEmpty(Value))
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-117 - AnalyzedBy cannot be null or zero-length string, and must contain text.",
                    eResult.Error, ""));
            else
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-117 - AnalyzedBy cannot be null or zero-length string, and must contain text.",
                    eResult.Ok, ""));
        }
    }


    /// <summary>
    /// Wraps LocusCategory; LocusHeader R-104 also reads this value to decide which locus list the
    /// marker must belong to.
    /// </summary>
    public class LocusCategory : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("LocusCategory", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public LocusCategory()
        {
            Results = new List<Result>();
        }

        public LocusCategory(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        /// <summary>
        /// The match is against RootNode.Value rather than Value; membership in the allowed set is
        /// decided by AssertTest.MemberOf.
        /// </summary>
        private Result ValueTest()
        {
            // R-104 in LocusHeader compares against these same literals, so renaming one here also
            // needs a change there.
            string[] allowedValues = {"Autosomal", "X-STR", "Y-STR", "Other"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
                allowedValues);
        }
    }


    public class LocusStatus : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("LocusStatus", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public LocusStatus()
        {
            Results = new List<Result>();
        }

        public LocusStatus(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueTest());
        }

        /// <summary>
        /// LocusStatus values are checked here only; no other rule reads them.
        /// </summary>
        private Result ValueTest()
        {
            string[] allowedValues = {"Normal", "SilentAllele", "NotDefinitive", "Partial"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
                allowedValues);
        }
    }
    

    /// <summary>
    /// Wraps the mandatory LocusMarker; R-103 results and the R-104 results that LocusHeader adds
    /// all land in this element's Results.
    /// </summary>
    public class LocusMarker : Common.NonEmptyStringType
    {
        public static Xml_Information Info = new Xml_Information("LocusMarker", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public LocusMarker()
        {
            Results = new List<Result>();
        }

        public LocusMarker(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <summary>
        /// R-103 runs before R-116, so an empty marker gets a Table D.1 UNKNOWN result as well as
        /// the R-116 ERROR.
        /// </summary>
        public override void Test()
        {
            base.Test();
            R103_LocusMarker_Value_Found_in_Table_D1();
            R116_LocusMarker_NotEmpty();
        }

        private void
            R116_LocusMarker_NotEmpty() //LocusMarker cannot be null or zero-length string, and shall contain text
        {
            if (String.IsNullOrEmpty(Value))
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-116 - LocusMarker cannot be null or zero-length string, and must contain text.",
                    eResult.Error, ""));
            else
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-116 - LocusMarker cannot be null or zero-length string, and must contain text.",
                    eResult.Ok, ""));
        }

        /// <summary>
        /// A marker not in Table D.1 is reported as UNKNOWN at WARNING level, because the table is
        /// loaded from resource files that may be incomplete.
        /// </summary>
        private void R103_LocusMarker_Value_Found_in_Table_D1()
        {
            if (!ISO_IEC_19794_14.Table_D1.Contains(Value))
                Results.Add(new Result(
                            eLevel.L1,
                            "Quality Check Plan R-103 - The value of LocusMarker should be one of the values in Table D.1.  A conformance warning should be displayed if this is not the case.",
                            eResult.Message,
                            "Value was not found in current lists of values that make up Table D.1. New values can be added to the resource files."
                        )
                );
            else
                Results.Add(
                        new Result(eLevel.L1,
                            "Quality Check Plan R-103 - The value of LocusMarker should be one of the values in Table D.1.  A conformance warning should be displayed if this is not the case.",
                            eResult.Ok, ""
                        )
                    );
        }
    }
}
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType
{
    /// <summary>
    /// Container for one locus header; LocusMarker, LocusStatus and LocusCategory are mandatory,
    /// AnalyzedBy, BatchId and KitId optional, and it also checks that marker and category agree.
    /// </summary>
    public sealed class LocusHeader : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("LocusHeader", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public LocusHeader()
        {
            Results = new List<Result>();
            // The mandatory list is set in the parameterless constructor so the parsing
            // constructor, which chains to it, has it in place before Parse runs.
            MandatoryElements = new List<Xml_Information>()
            {
                LocusMarker.Info,
                LocusStatus.Info,
                LocusCategory.Info
            };
        }

        public LocusHeader(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Children are parsed at construction, so RootNode and the prefix must be set before
            // this call.
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        /// <summary>
        /// Names are compared with the prefix this header was built with, so a child under a
        /// different prefix does not match any branch.
        /// </summary>
        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() ==
                CombinePrefixAndName(_typeSpecificPrefix, LocusMarker.Info.Name))
                Elements.Add(new LocusMarker(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() ==
                     CombinePrefixAndName(_typeSpecificPrefix, LocusStatus.Info.Name))
                Elements.Add(new LocusStatus(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() ==
                     CombinePrefixAndName(_typeSpecificPrefix, AnalyzedBy.Info.Name))
                Elements.Add(new AnalyzedBy(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() ==
                     CombinePrefixAndName(_typeSpecificPrefix, BatchId.Info.Name))
                Elements.Add(new BatchId(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() ==
                     CombinePrefixAndName(_typeSpecificPrefix, KitId.Info.Name))
                Elements.Add(new KitId(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() ==
                     CombinePrefixAndName(_typeSpecificPrefix, LocusCategory.Info.Name))
                Elements.Add(new LocusCategory(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }

        public override void Test()
        {
            base.Test();
            // The consistency check runs after base.Test, so its results follow each marker's own
            // results.
            R104_LocusMarker_LocusCategory_Consistency();
        }

        /// <summary>
        /// R-104 adds its results to the LocusMarker, not to the header, so they are reported under
        /// that element.
        /// </summary>
        private void R104_LocusMarker_LocusCategory_Consistency()
        {
            LocusCategory lc = GetElementByType<LocusCategory>();
            if (lc is null) return;
            // "Other" has no locus list, so no consistency result is recorded for it.
            if (lc.Value.Equals("Other")) return;
            LocusMarker lm = GetElementByType<LocusMarker>();
            if (lm is null) return;
            // Each branch follows the same order: if the matching list is empty, skip; if the
            // marker is absent from it, UNKNOWN; if it is found in another category's list, ERROR;
            // otherwise SUCCESS.
            if (lc.Value.Equals("Autosomal"))
            {
                // Only the category's own list is checked for null or empty; the other two lists
                // are read without that check.
                if (ISO_IEC_19794_14.AutosomalSTRLocus is null || ISO_IEC_19794_14.AutosomalSTRLocus.Count == 0)  return; 

                // UNKNOWN takes precedence, so a marker missing from the Autosomal list is never
                // tested against the X-STR or Y-STR lists.
                if (!ISO_IEC_19794_14.AutosomalSTRLocus.Contains(lm.Value))
                    lm.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Message,
                            "The Value present was not found in the list of Autosomal Locus Markers found in the Resource File. Additional entries can be added to the Resource File."
                        )
                    );
                else if (ISO_IEC_19794_14.X_STRLocus.Contains(lm.Value) ||
                         ISO_IEC_19794_14.Y_STRLocus.Contains(lm.Value))
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Error,
                            "LocusCategory is Autosomal; LocusMarker value found In X-STR or Y-STR."));
                else
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Ok,
                            ""));
            }
            else if (lc.Value.Equals("X-STR"))
            {
                // An empty or missing X-STR list skips R-104 entirely for this header.
                if (ISO_IEC_19794_14.X_STRLocus is null || ISO_IEC_19794_14.X_STRLocus.Count == 0) return;
                if (!ISO_IEC_19794_14.X_STRLocus.Contains(lm.Value))
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Message,
                            "The Value present was not found in the list of X-STR Locus Markers found in the Resource File. Additional entries can be added to the Resource File."
                        )
                    );
                else if (ISO_IEC_19794_14.AutosomalSTRLocus.Contains(lm.Value) ||
                         ISO_IEC_19794_14.Y_STRLocus.Contains(lm.Value))
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Error,
                            "LocusCategory is X-STR; LocusMarker value found In Autosomal or Y-STR."));
                else
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Ok,
                            ""));
            }
            else if (lc.Value.Equals("Y-STR"))
            {
                // An empty or missing Y-STR list skips R-104 entirely for this header.
                if (ISO_IEC_19794_14.Y_STRLocus is null || ISO_IEC_19794_14.Y_STRLocus.Count == 0) return;
                if (!ISO_IEC_19794_14.Y_STRLocus.Contains(lm.Value))
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Message,
                            "The Value present was not found in the list of Y-STR Locus Markers found in the Resource File. Additional entries can be added to the Resource File."
                        )
                    );
                else if (ISO_IEC_19794_14.X_STRLocus.Contains(lm.Value) ||
                         ISO_IEC_19794_14.AutosomalSTRLocus.Contains(lm.Value))
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Error,
                            "LocusCategory is Y-STR; LocusMarker value found In X-STR or Autosomal."));
                else
                        lm.Results.Add(new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Ok,
                            ""));
            }
        }
    }
}
