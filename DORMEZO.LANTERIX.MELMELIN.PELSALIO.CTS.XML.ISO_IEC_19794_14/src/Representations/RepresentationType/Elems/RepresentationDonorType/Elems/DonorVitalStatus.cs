/*
 * Checks a donor's vital status value. Test runs the inherited checks, then appends one result
 * stating whether the element's text is one of the two listed states.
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
    public class DonorVitalStatus : ValueElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"DonorVitalStatus",
                                                                 Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;
        #endregion


        #region Constructors 
        public DonorVitalStatus()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the Results list is ready;
        /// RepresentationDonor creates this object when it meets a matching child.
        /// </summary>
        public DonorVitalStatus(XElement root, string typeSpecificPrefix):this()
        {
            RootNode          = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        #endregion


        #region Methods
        public override void Test()
        {
            base.Test();     
            // Appended after base.Test, so this value result follows any results the base adds.
            Results.Add(ValueTest());
        }
        
        private Result ValueTest()
        {
            // Only the exact list entries are handed to MemberOf, so an input of "Alive" matches
            // an entry while "alive" or "Deceased" has no identical entry.
            var ret = new List<string>(new string[] {"Alive", "Dead"});
            return AssertTest.MemberOf(eLevel.L1,
                                        @"Test Number - Is Value Present EQ Allowed Value?",
                                        RootNode.Value,ret.ToArray()); 
        }
        #endregion
    }
}
