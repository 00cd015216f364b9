/*
 * Declares the single accreditation scope value used inside ScopeOfAccreditations. The element
 * stores its XElement and prefix at construction and does no parsing. Test runs the base value
 * checks and then compares the node's text with five allowed scope names. The parent container
 * creates one of these objects for each child whose name matches this class's Info name.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using M = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems
{
    /// <summary>
    /// One scope entry. Several can appear under the same ScopeOfAccreditations parent, and each
    /// one is tested on its own.
    /// </summary>
    public class ScopeOfAccreditation : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        #region Test Declarations
        public ScopeOfAccreditation() : base() { Results = new List<M>(); }

        public ScopeOfAccreditation(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Adds one allowed-value Result after the base results.
            Results.Add(ValueTest());
        }

        /// <summary>
        /// <b>Name: </b> ValueTest<br />
        /// <b>Test Number: </b> 1<br />
        /// <b>Remarks: </b><br />
        /// </br>
        /// <b>Assertions:</b>. Value is one of : 
        ///         Nuclear
        ///         Mitochondrial
        ///         Database
        ///         Other
        ///         Unknown
        /// </summary>
        /// <returns></returns>
        private M ValueTest()
        {
            // Five accepted scopes; Other and Unknown are there for values that fit none of the
            // first three.
            string[] list =
            {
                "Nuclear",
                "Mitochondrial",
                "Database",
                "Other",
                "Unknown"
            };

            // Uses the text of RootNode. For example, "Database" is in the array, while "Nuclear
            // DNA" is not one of the five strings.
            return AssertTest.MemberOf(eLevel.L1,
                                       "Test Number - Is Value Present EQ Allowed Value?",
                                       RootNode.Value,
                                       list);
            #endregion

        }

        #region Info
        public static Xml_Information Info = new Xml_Information("ScopeOfAccreditation", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
