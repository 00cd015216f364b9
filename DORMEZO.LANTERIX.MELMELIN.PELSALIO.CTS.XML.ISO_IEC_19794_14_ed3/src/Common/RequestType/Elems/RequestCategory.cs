/*
 * Checks that a request's RequestCategory text is one of ten allowed category names. Test runs the
 * base checks, then appends the single L1 result from the membership assertion. Request marks this
 * element mandatory, and its R-018 rule looks at this Value for "Other".
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType.Elems
{
    public class RequestCategory : ValueElement
    {
        public RequestCategory()
        {
            base.Results = new List<Result>();
        }

        public RequestCategory(XElement root) : this()
        {
            base.RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            // One membership result is appended per Test call, after the base results.
            base.Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Rebuilt on each call; holds the ten accepted names, and "Other" is the value that
            // triggers R-018 in Request.
            string[] allowedValues = {
                                         "DataSubmission",
                                         "DataEdit",
                                         "DataRemove",
                                         "DataVerify",
                                         "DataSubmissionAndSearch",
                                         "DataSubmissionAndKinshipVerify",
                                         "Search",
                                         "KinshipSearch",
                                         "KinshipVerify",
                                         "Other"
                                     };

            // Compares the raw text of RootNode rather than the Value property, so the element's
            // XML text is what is checked; e.g. "Search" is in the list and "Find" is not.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", base.RootNode.Value,
                allowedValues);
        }

        public static Xml_Information Info = new Xml_Information("RequestCategory",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
