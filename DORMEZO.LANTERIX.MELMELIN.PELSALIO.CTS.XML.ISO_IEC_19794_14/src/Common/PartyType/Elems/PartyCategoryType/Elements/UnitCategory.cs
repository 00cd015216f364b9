/*
 * Wraps the UnitCategory child of PartyCategory and, in Test, adds one result after the inherited
 * checks: whether the element's text is one of the four allowed letters.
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
    public class UnitCategory : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("UnitCategory", Xml_Namespace.DNADataRecord);

        public UnitCategory()
        {
            Results = new List<Result>();
        }

        public UnitCategory(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();

            // ValueTest builds and returns its Result, so it is added here, once per call to Test.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Quality Check Plan Table 9: Valid Values for Unit Category 

            string[] allowedValues = new[] { "L", "R", "M", "U" };

            // Checks RootNode.Value against the list; for example "L" is a member and "X" is not.
            return AssertTest.MemberOf(eLevel.L1, "Table 9 Valid Values for Unit Category - Is Value Present EQ Allowed Value?", RootNode.Value, allowedValues);
        }


    }

}
