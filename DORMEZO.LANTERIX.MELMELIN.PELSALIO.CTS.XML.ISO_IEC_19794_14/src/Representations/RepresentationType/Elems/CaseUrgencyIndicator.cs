/*
 * Checks a case urgency value element. The parser wraps an XML node in this class, and a later
 * Test call first runs the inherited checks. It then appends one result saying whether the node's
 * text is one of four allowed spellings.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public class CaseUrgencyIndicator : ValueElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"CaseUrgencyIndicator",
                                                                 Xml_Namespace.DNADataRecord);
        private readonly string _typeSpecificPrefix;
        #endregion

        #region Constructors 
        public CaseUrgencyIndicator()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Results exists before Test appends to it; the
        /// prefix is only stored here.
        /// </summary>
        public CaseUrgencyIndicator(XElement root, string typeSpecificPrefix):this()
        {
            RootNode          = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();     
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Word and digit forms are listed separately, so "1" and "false" are both in the set
            // while "yes" is not.
            var ret = new List<string>( new string[]{ "true", "false", "1", "0"} );
            return AssertTest.MemberOf(eLevel.L1,
                                       @"Test Number - Is Value Present EQ Allowed Value?",
                                       RootNode.Value,ret.ToArray());
        }
        #endregion
    }
}
