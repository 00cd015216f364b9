/*
 * Checks a pedigree status value. Test runs the base ValueElement checks and then appends one
 * result that compares the node's text with the allowed values Claimed, Verified, Negated and
 * Candidate.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems
{
    public class PedigreeStatus : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public PedigreeStatus() => Results = new();

        /// <summary>
        /// Does not parse anything. RootNode is stored here so the value check can read its text
        /// when Test is called.
        /// </summary>
        public PedigreeStatus(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Appended after the base results, one per call to Test.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            string[] allowedTypes = { "Claimed", "Verified", "Negated", "Candidate" };
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedTypes);
        }

        public static Xml_Information Info = new("PedigreeStatus", Xml_Namespace.DNADataRecord);
    }
}
