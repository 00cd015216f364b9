/*
 * Wraps the OrganizationCategory child of PartyCategory and, in Test, adds one result after the
 * inherited checks: whether the element's text is one of the four allowed letters.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems.PartyCategoryType.Elements
{
    public class OrganizationCategory : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("OrganizationCategory", Xml_Namespace.DNADataRecord);

        public OrganizationCategory()
        {
            Results = new List<Result>();
        }

        public OrganizationCategory(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();

            // ValueTest builds and returns its Result rather than adding it itself, so it is added
            // here, once per call to Test.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Quality Check Plan Table 8: Valid Values for Organization Category

            string[] allowedValues = new[] { "G", "I", "O", "U" };

            // Checks RootNode.Value, the element's raw text, against the list; for example "G" is
            // a member and "X" is not.
            return AssertTest.MemberOf(eLevel.L1, "Table 8 Valid Values for Organization Category - Is Value Present EQ Allowed Value?", RootNode.Value, allowedValues);
        }


    }
}
