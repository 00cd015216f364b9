using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Common = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems
{
    /// <summary>
    /// @TestPlan "AnalyzedBy"  As prescribed in clause 7.13 common specifications
    /// </summary>
    public class AnalyzedBy : Common.AnalyzedByType
    {
        /// <summary>
        /// All checks for this element come from Common.AnalyzedByType; this class only binds the
        /// element name in this namespace.
        /// </summary>
        public AnalyzedBy(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        /// <summary>
        /// Info
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(AnalyzedBy), Xml_Namespace.DNADataRecord_ed3);
    }

    /// <summary>
    /// All checks come from Common.DateAndTimeOfAnalysisType; this class only binds the element
    /// name.
    /// </summary>
    public sealed class DateAndTimeOfAnalysis : Common.DateAndTimeOfAnalysisType
    {
        /// <summary>
        /// @TestPlan "DateAndTimeOfAnalysis"  As per clause common Specifications 7.15
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public DateAndTimeOfAnalysis(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info = new Xml_Information(nameof(DateAndTimeOfAnalysis), Xml_Namespace.DNADataRecord_ed3);
    }

    /// <summary>
    /// BatchId has no rule beyond the base ValueElement checks.
    /// </summary>
    public class BatchId : ValueElement
    {
        public static Xml_Information Info = new Xml_Information(nameof(BatchId), Xml_Namespace.DNADataRecord_ed3);

        public BatchId()
        {
            // Results is created here so the parameterised constructor and Test always have a list
            // to add to.
            Results = new List<Result>();
        }

        /// <summary>
        /// Unlike LocusHeader, this constructor does not call Parse; a value element has no
        /// children to refine.
        /// </summary>
        public BatchId(XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            this.Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// An assertion element containing all of the rules and/or constraints associated with this instance.
        /// </summary>
        public override void Test()
        {
            // No batch identifier rule applies; only the base value checks run.
            base.Test();
        }
    }

    /// <summary>
    /// @TestPlan "KitId"
    /// </summary>
    public class KitId : ValueElement
    {
        /// <summary>
        /// The name is a string literal, not nameof, so renaming the class leaves the XML name
        /// unchanged.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("KitId", Xml_Namespace.DNADataRecord_ed3);

        public KitId()
        {
            Results = new List<Result>();
        }
        /// <summary>
        /// Chains to the default constructor so Results exists before any test runs.
        /// </summary>
        public KitId(XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            this.Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// R-311 runs after the base checks, so its result follows theirs in Results.
        /// </summary>
        public override void Test()
        {
            base.Test();

            R_311_IsMemberOfResourceFile();
        }

        /// <summary>
        /// Records nothing when the kit list is null or empty, so a missing resource file gives
        /// neither PASS nor WARNING.
        /// </summary>
        private void R_311_IsMemberOfResourceFile()
        {
            //If there is no resource file then exit
            if (ISO_IEC_19794_14_ed3.DNAKitID == null || ISO_IEC_19794_14_ed3.DNAKitID.Count == 0) return;

            //verify the value is part of the list of possible values from the resource file
            if (!ISO_IEC_19794_14_ed3.DNAKitID.Contains(this.Value))
            {
                // An unknown kit ID is a warning, not a failure, because the list can be extended
                // in the resource file.
                Results.Add(
                    new Result(
                        eLevel.L3,
                        "Table F.1 R-311 If present, the DnaKitIdentifier field shall encode an identifier for the DNA analysis kit used.",
                        eResult.Warning,
                        "The Value present was not found in the list of DNA Kit IDs found in the Resource File. Additional entries can be added to the Resource File."));

                // Return so that no PASS is added after the warning.
                return;
            }

            // Reached only when the value is in the kit list.
            Results.Add(
                new Result(
                    eLevel.L3,
                    "Table F.1 R-311 If present, the DnaKitIdentifier field shall encode an identifier for the DNA analysis kit used.",
                    eResult.Ok,
                    string.Empty));
        }
    }

    /// <summary>
    /// @TestPlan "LocusCategory"
    /// </summary>
    public class LocusCategory : ValueElement
    {
        /// <summary>
        /// The literal name must match the key LocusHeader uses in MandatoryElements and
        /// ElementRefiners.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("LocusCategory", Xml_Namespace.DNADataRecord_ed3);

        public LocusCategory()
        {
            // Results is created here so the parameterised constructor and Test always have a list
            // to add to.
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the default constructor so Results exists before any test runs.
        /// </summary>
        public LocusCategory(XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            this.Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// An assertion element containing all of the rules and/or constraints associated with this instance.
        /// </summary>
        public override void Test()
        {
            // The allowed-value check runs after the base checks and is added to Results.
            base.Test();

            // Exactly one membership result is added per Test call.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// These four strings must match, case and all, the ones compared in LocusHeader's R-104;
        /// any value outside them gets no R-104 result there.
        /// </summary>
        private Result ValueTest()
        {
            var allowableValues = new string[]
            {
                "Autosomal",
                "X-STR",
                "Y-STR",
                "Other"
            };
            // Reads RootNode.Value directly rather than this.Value.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", this.RootNode.Value, allowableValues);
        }
    }

    /// <summary>
    /// @TestPlan "LocusMarker"
    /// </summary>
    public class LocusMarker : Common.NonEmptyStringType
    {
        /// <summary>
        /// The literal name must match the key LocusHeader uses in MandatoryElements and
        /// ElementRefiners.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("LocusMarker", Xml_Namespace.DNADataRecord_ed3);

        public LocusMarker()
        {
            // Results is created here so the parameterised constructor and Test always have a list
            // to add to.
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the default constructor so Results exists before any test runs.
        /// </summary>
        public LocusMarker(XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            this.Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// An assertion element containing all of the rules and/or constraints associated with this instance.
        /// </summary>
        public override void Test()
        {
            // Common.NonEmptyStringType checks run first, then add their own
            // results.
            base.Test();

            //Quality Check Plan test 
            R103_LocusMarker_Value_Found_in_Table_D1();

            //
            R116_LocusMarker_NotEmpty();
        }

        /// <summary>
        /// Unlike the checks, this one does not guard against Table_D1 being null
        /// or empty.
        /// </summary>
        private void R103_LocusMarker_Value_Found_in_Table_D1()
        {
            // An empty Table_D1 would turn every marker into a warning.
            if (!ISO_IEC_19794_14_ed3.Table_D1.Contains(this.Value))
            {
                // A value missing from Table D.1 is a warning, since the table can be extended
                // through the resource files.
                Results.Add(
                    new Result(
                        eLevel.L2,
                        "Quality Check Plan R-103 - The value of LocusMarker should be one of the values in Table D.1.  A conformance warning should be displayed if this is not the case.",
                        eResult.Warning,
                        "Value was not found in current lists of values that make up Table D.1. New values can be added to the resource files."));

                // Return so that no PASS is added after the warning.
                return;
            }

            // Reached only when the value is in Table D.1.
            Results.Add(
                new Result(
                    eLevel.L2,
                    "Quality Check Plan R-103 - The value of LocusMarker should be one of the values in Table D.1.  A conformance warning should be displayed if this is not the case.",
                    eResult.Ok,
                    string.Empty));
        }

        /// <summary>
        /// Should not be empty
        /// </summary>
        private void R116_LocusMarker_NotEmpty()
        {
            // Only null or "" fail; a value made only of whitespace passes this check.
            if (string.IsNullOrEmpty(this.Value))
            {
                // This is a FIRST-level FAIL, while the R-103 check above only warns.
                Results.Add(
                    new Result(
                        eLevel.L1,
                        "Quality Check Plan R-116 - LocusMarker cannot be null or zero-length string, and must contain text.",
                        eResult.Error,
                        string.Empty));

                // Return so that no PASS is added after the FAIL.
                return;
            }

            // Exactly one R-116 result is added per Test call.
            Results.Add(
                new Result(
                    eLevel.L1,
                    "Quality Check Plan R-116 - LocusMarker cannot be null or zero-length string, and must contain text.",
                    eResult.Ok,
                    string.Empty));
        }
    }

    /// <summary>
    /// @TestPlan "LocusStatus"
    /// </summary>
    public class LocusStatus : ValueElement
    {
        /// <summary>
        /// The literal name must match the key LocusHeader uses in MandatoryElements and
        /// ElementRefiners.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("LocusStatus", Xml_Namespace.DNADataRecord_ed3);

        public LocusStatus()
        {
            // Results is created here so the parameterised constructor and Test always have a list
            // to add to.
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the default constructor so Results exists before any test runs.
        /// </summary>
        public LocusStatus(XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            this.Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// An assertion element containing all of the rules and/or constraints associated with this instance.
        /// </summary>
        public override void Test()
        {
            // The allowed-value check runs after the base checks and is added to Results.
            base.Test();

            // Exactly one membership result is added per Test call.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// Values are compared as exact strings, so "normal" or "Silent Allele" would not match.
        /// </summary>
        private Result ValueTest()
        {
            var allowableValues = new string[]
            {
                "Normal",
                "SilentAllele",
                "NotDefinitive",
                "Partial"
            };
            // Reads RootNode.Value directly, like LocusCategory.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", this.RootNode.Value, allowableValues);
        }
    }
}
