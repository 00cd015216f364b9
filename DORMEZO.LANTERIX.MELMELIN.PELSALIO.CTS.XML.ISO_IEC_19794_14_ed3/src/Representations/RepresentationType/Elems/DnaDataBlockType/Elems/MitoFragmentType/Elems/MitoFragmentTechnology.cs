using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems
{
    /// <summary>
    /// Value element for the sequencing technology; beyond the base checks its value must be one of
    /// a fixed list.
    /// </summary>
    public class MitoFragmentTechnology : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("MitoFragmentTechnology", Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Container for sub branches of LabThreshold
        /// </summary>
        public MitoFragmentTechnology()
        {
            Results = new List<Result>();
        }

        public MitoFragmentTechnology(XElement root, string typeSpecificPrefix)
            : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }
        
        /// <summary>
        /// Overrides ValueElement Test to perform some Library Tests to see if all the tag data is there.
        /// </summary>
        public override void Test()
        {
            base.Test();
                // One membership result is always added after the base checks.
                Results.Add(ValueTest());
        }
        
        /// <summary>
        /// Checks that the value is one of the allowed technologies.
        /// </summary>
        /// <returns></returns>
        private Result ValueTest()
        {
            // The comparison is against these exact strings; whether it ignores case depends on
            // AssertTest.MemberOf, so a value such as "sanger" may not match.
            string[] myArray = new string[] { "Sanger", "NGS", "Other" };
            // This reads RootNode.Value directly instead of the Value property, and a result
            // outside the list is only a SHOULD-level finding.
            return AssertTest.MemberOf(eLevel.L1, "Value Test - Is Value Present EQ Allowed Value?", RootNode.Value, myArray );
        }
    }
}
