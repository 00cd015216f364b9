/*
 * Checks whether the donor indicator holds one of the two listed values. RepresentationDonor
 * creates one per matching child, and Test appends the value check after the inherited checks.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems
{
    public class RepresentationDonorIndicator : ValueElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"RepresentationDonorIndicator",
                                                                 Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;
        #endregion


        #region Constructors 
        public RepresentationDonorIndicator()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Results exists before any Test call appends
        /// to it.
        /// </summary>
        public RepresentationDonorIndicator(XElement root, string typeSpecificPrefix):this()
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
            // "Known" and "Unknown" form the whole allowed set; an empty element gives an empty
            // Value, which matches neither entry.
            var ret = new List<string>(new string[] {"Known", "Unknown"});
            // The result carries level L1 and the label text passed here.
            return AssertTest.MemberOf(eLevel.L1,
                                        @"Test Number - Is Value Present EQ Allowed Value?",
                                        RootNode.Value,ret.ToArray()); 
        }
        #endregion
    }
}
