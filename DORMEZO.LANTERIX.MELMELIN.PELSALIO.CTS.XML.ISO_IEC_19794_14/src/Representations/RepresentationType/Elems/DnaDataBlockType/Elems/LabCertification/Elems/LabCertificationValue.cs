/*
 * Declares the certification value element, whose text must be one of a fixed set of lab
 * certification kinds. The element keeps the XElement its parent gives it and does no parsing.
 * Test runs the base ValueElement checks and then one membership check on the node's text.
 * LabCertificationType creates this element when a child's name matches its Info name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems
{
    /// <summary>
    /// Holds one certification kind. Its Test result list gets the base results followed by a
    /// single allowed-value Result.
    /// </summary>
    public class LabCertificationValue : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public LabCertificationValue() : base() { Results = new List<M>(); }

        public LabCertificationValue(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Appended after the base checks, so the membership Result is always the last entry of
            // a run.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// <b>Name: </b> ValueTest<br />
        /// <b>Test Number: </b> 1<br />
        /// <b>Remarks: </b><br />
        /// </br>
        /// <b>Assertions:</b>. Value is one of : 
        ///         NoCertification
        ///         GlpValidation
        ///         AabbCertification
        ///         IsoIec17025
        ///         IlacGuild19Accreditation
        ///         Other
        ///         Unknown
        /// </summary>
        /// <returns></returns>
        private M ValueTest()
        {
            // Seven accepted strings, including the fallbacks Other and Unknown. Adding a
            // certification kind means extending this array and the list in the summary above.
            string[] list =
            {
                "NoCertification",
                "GlpValidation",
                "AabbCertification",
                "IsoIec17025",
                "IlacGuild19Accreditation",
                "Other",
                "Unknown"
            };

            // Checks RootNode.Value, the element's text content. For example, "IsoIec17025" is in
            // the array, whereas "ISO/IEC 17025" is not one of the seven strings.
            return AssertTest.MemberOf(eLevel.L1,
                                       "Test Number - Is Value Present EQ Allowed Value?",
                                       RootNode.Value,
                                       list);
            #endregion

        }

        #region Info
        public static Xml_Information Info = new Xml_Information("LabCertificationValue", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
