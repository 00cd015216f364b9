/*
 * Checks that a DNAStatisticsCategory value is one of five allowed codes. The constructor keeps
 * the root and prefix and does not parse; Test runs the base checks and then appends one L1
 * membership result.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Elems.DNASTRStatsType.Elems
{
    public class DNAStatisticsCategory : ValueElement
    {
        public DNAStatisticsCategory()
        {
            base.Results = new List<Result>();
        }

        public DNAStatisticsCategory(XElement root, string typeSpecificPrefix) : this()
        {
            base.RootNode = root;
            base.Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Exactly one membership result follows the base results on each Test call.
            base.Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Five codes, rebuilt on each call; like RequestCategory, the list includes "Other".
            string[] allowedValues = {
                                         "KI",
                                         "LR",
                                         "Other",
                                         "PI",
                                         "RMP"
                                     };

            // The raw text of RootNode is checked, e.g. "LR" is listed while "lr" is not.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", base.RootNode.Value,
                allowedValues);
        }

        public static Xml_Information Info = new Xml_Information("DNAStatisticsCategory",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
