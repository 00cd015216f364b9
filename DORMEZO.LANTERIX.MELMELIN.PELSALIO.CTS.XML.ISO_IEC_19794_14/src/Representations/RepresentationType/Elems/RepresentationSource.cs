/*
 * Checks the representation source value. After the inherited checks, Test appends one result
 * telling whether the element's text is among six source kinds.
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
    public class RepresentationSource : ValueElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"RepresentationSource",
                                                                 Xml_Namespace.DNADataRecord);
        private readonly string _typeSpecificPrefix;
        #endregion

        #region Constructors 
        public RepresentationSource()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Results exists; the prefix is only stored.
        /// </summary>
        public RepresentationSource(XElement root, string typeSpecificPrefix):this()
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
            // The six kinds mix person, composite and stain variants, including the combined
            // "MixedOrSingleSourceStain". An input of "MixedStain" matches an entry directly,
            // while "Mixed" has no identical entry.
            var ret = new List<string>( new string[]{ "Composite", "Person", "MixedStain", "SingleSourceStain", "MixedOrSingleSourceStain", "DeconvolutedFromMixedStain"} );
            // The element's text, not its attributes, is what gets compared, since RootNode.Value
            // reads only text content.
            return AssertTest.MemberOf(eLevel.L1,
                                       @"Test Number - Is Value Present EQ Allowed Value?",
                                       RootNode.Value,ret.ToArray());
        }
        #endregion
    }
}
