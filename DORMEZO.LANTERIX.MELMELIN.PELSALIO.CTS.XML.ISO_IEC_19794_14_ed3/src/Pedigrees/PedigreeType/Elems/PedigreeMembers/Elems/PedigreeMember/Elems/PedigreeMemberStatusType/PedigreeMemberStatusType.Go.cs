/*
 * Checks that a pedigree member status holds one of three literal values: Known, Unknown or
 * Target. Test runs the base value checks first and then appends one level-1 result from
 * AssertTest.MemberOf, comparing the element's text with the allowed list. PedigreeMemberStatus
 * inherits this behaviour.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberStatusType
{
    public class PedigreeMemberStatusType : ValueElement
    {
        public PedigreeMemberStatusType()
        {
            Results = new List<Result>();
        }

        public PedigreeMemberStatusType(XElement root, string typeSpecificPrefix)
            : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // The membership result is always added last, after any results from the base test.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            string[] onlyCanBe = { "Known", "Unknown", "Target" };

            // RootNode.Value is the element's text content. RootNode must be non-null here, so
            // Test needs an instance built with the XElement constructor, or one whose RootNode
            // was set afterwards.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, onlyCanBe);
        }

        public static Xml_Information Info = new Xml_Information("PedigreeMemberStatusType", Xml_Namespace.DNADataRecord_ed3);
    }
}
