/*
 * Checks that one XML element's text is one of four STR category codes. A caller builds it from
 * the element and a prefix, then calls Test. Test runs the ValueElement base checks first and then
 * appends a single membership result to the shared Results list. The two-argument constructor
 * chains to the parameterless one, so Results exists before RootNode and Namespace are set. Info
 * pairs the element name with the ed3 DNA data record namespace.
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
    /// <summary>
    /// Value element whose text must be one of the STR category codes.
    /// </summary>
    public class DNASTRCategory : ValueElement
    {
        public DNASTRCategory()
        {
            base.Results = new List<Result>();
        }

        public DNASTRCategory(XElement root, string typeSpecificPrefix) : this()
        {
            base.RootNode = root;
            base.Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            base.Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The hyphenated forms "X-STR" and "Y-STR" must match exactly, hyphen included.
            string[] allowedValues = {
                                         "aSTR",
                                         "Other",
                                         "X-STR",
                                         "Y-STR"
                                     };

            // The result is reported at level L1. Text "STR" alone, or "Other " with a trailing
            // space, is not a member of the set.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", base.RootNode.Value,
                allowedValues);
        }

        public static Xml_Information Info = new Xml_Information("DNASTRCategory",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
