/*
 * Checks the CaseUrgencyIndicator value element. After the base ValueElement test, Test appends
 * one more result saying whether the node's text is one of the accepted boolean spellings.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public class CaseUrgencyIndicator : ValueElement
    {
        public static global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("CaseUrgencyIndicator", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public CaseUrgencyIndicator()
        {
            Results = new List<Result>();
        }

        public CaseUrgencyIndicator(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Added after base.Test, so this membership result follows whatever the base test
            // records. Test does not clear Results, so each call appends another.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Word and digit forms are both accepted, so "1" passes as well as "true". Any other
            // text is passed to MemberOf as a value outside this list.
            string[] allowedMembers = {"true", "false", "1", "0"};
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedMembers);
        }
    }
}
