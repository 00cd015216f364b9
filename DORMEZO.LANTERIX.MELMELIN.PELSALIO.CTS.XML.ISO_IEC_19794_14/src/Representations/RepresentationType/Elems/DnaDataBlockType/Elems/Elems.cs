/*
 * Declares the leaf and party elements that sit directly under a DNA data block, each pairing an
 * XML element name with the checks run on its value. Each element is built around an XElement
 * passed in by its parent, and its checks run only when Test is called. Test first calls the base
 * ValueElement checks and then adds this class's own Result entries to Results. The date and time
 * of analysis gets a UTC format check and a validity check. The typing technology value must be
 * one of a fixed list. The batch id gets only the base checks. The analysis party reuses the
 * shared party type under its own name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems
{
    /// <summary>
    /// Value element for the analysis timestamp. The child is matched by the Info name, the
    /// standard's DateAndTimeOfAnalysis, and not by the class name.
    /// </summary>
    public sealed class DateAndTimeOfAnalaysis : ValueElement
    {
        #region Test Declarations
        /// <summary>
        /// Results starts as an empty list so that later Test calls can append to it without a null
        /// check.
        /// </summary>
        public DateAndTimeOfAnalaysis() : base() { Results = new List<M>(); }

        /// <summary>
        /// Only stores the node; this element has no children to parse, so nothing else happens at
        /// construction.
        /// </summary>
        public DateAndTimeOfAnalaysis(XElement root) : this()
        {
            RootNode = root;
        }

        /// <summary>
        /// Order matters: the base checks run first, then the two checks here, and each of those
        /// adds exactly one Result whatever the input is. A complete run therefore gives the base
        /// results plus two.
        /// </summary>
        public override void Test()
        {
            base.Test();
            CheckUTCFormat();
            IsValidTime();
        }

        private void CheckUTCFormat()
        {
            // Both branches add a Result under the same R-308 rule text, so a passing value is
            // recorded as Ok rather than left out. Only the failing branch carries the extra
            // detail message.
            if (!DateTimeUtils.IsUTCRegexCheck(Value))
                Results.Add(new M(eLevel.L1, "Quality Check Plan R-308 - If present, the  DateAndTimeOfAnalysis field shall encode the date and time of data analysis in UTC.", eResult.Error, "DateAndTimeOfAnalysis was not in UTC format."));
            else
                Results.Add(new M(eLevel.L1, "Quality Check Plan R-308 - If present, the  DateAndTimeOfAnalysis field shall encode the date and time of data analysis in UTC.", eResult.Ok));
        }

        private void IsValidTime()
        {
            // This check is separate from the UTC format check. A value can have the right UTC
            // shape and still not be a real date and time, or be a real date in some other format,
            // so each case gets its own Error.
            if (!DateTimeUtils.IsValidDateTimeNoFormat(Value))
                Results.Add(new M(eLevel.L1, "Is DateTime a Valid DateTime?", eResult.Error));
            else
                Results.Add(new M(eLevel.L1, "Is DateTime a Valid DateTime?", eResult.Ok));
        }
        #endregion

        #region Info
        /// <summary>
        /// The element name matched against the XML.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DateAndTimeOfAnalysis", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Value element whose text must be one of three typing technologies. Beyond the base checks,
    /// Test adds one membership Result.
    /// </summary>
    public class DnaTypingTechnology : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public DnaTypingTechnology() : base() { Results = new List<M>(); }

        public DnaTypingTechnology(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Exactly one Result is added after the base results: the outcome of the allowed-value
            // check.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// <b>Name: </b> ValueTest<br />
        /// <b>Test Number: </b> 1<br />
        /// <b>Remarks: </b><br />
        /// </br>
        /// <b>Assertions:</b>. Value is one of : 
        ///         STR
        ///         mtDNA
        ///         Other
        /// </summary>
        /// <returns></returns>
        private M ValueTest()
        {
            // The allowed values are held as literals, so supporting a new technology means adding
            // it here.
            string[] list = {"STR", "mtDNA", "Other"};

            // The element's text is read from RootNode.Value, not from the Value property used by
            // the date element. For example, "mtDNA" is one of the three entries, while "YSTR" is
            // not.
            return AssertTest.MemberOf(eLevel.L1,
                                       "Test Number - Is Value Present EQ Allowed Value?",
                                       RootNode.Value,
                                       list);
        }
        #endregion

        #region Info
        public static Xml_Information Info = new Xml_Information("DnaTypingTechnology", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Value element with no checks of its own; Test adds only what the base ValueElement produces.
    /// </summary>
    public class BatchId : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public BatchId() : base() { Results = new List<M>(); }

        public BatchId(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Info
        public static Xml_Information Info = new Xml_Information("BatchId", Xml_Namespace.DNADataRecord);
        #endregion
    }

    /// <summary>
    /// Reuses the shared PartyType layout and checks. This class adds only the element name it is
    /// matched by.
    /// </summary>
    public sealed class DnaAnalysisParty : PartyType
    {
        #region Test Declarations
        /// <summary>
        /// The root goes straight to the PartyType constructor; this class does no parsing of its
        /// own.
        /// </summary>
        public DnaAnalysisParty(XElement root) : base(root) { }
        #endregion

        #region Info
        /// <summary>
        /// Parents match this name, not the class name, when they sort children into elements.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DnaAnalysisParty", Xml_Namespace.DNADataRecord);
        #endregion
    }

}
