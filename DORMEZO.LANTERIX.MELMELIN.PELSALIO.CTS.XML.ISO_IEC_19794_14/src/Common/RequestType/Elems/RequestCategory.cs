/*
 * Holds the RequestCategory code of a Request. When tested, it adds one L1 result from checking
 * its text against a fixed list of ten request codes. Request lists it as mandatory and reads its
 * Value to decide whether the Description rules apply.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Elems
{
    /// <summary>
    /// Definition: The type of request (e.g., "Data Submission", "Data Edit", 
    /// "Data Remove", "Data Verify", "Other"
    /// General Properties: Data element type: Code; Cardinality: mandatory; 
    /// Obligation/Condition: required.
    /// </summary>
    public class RequestCategory : ValueElement
    {
        public RequestCategory()
        {
            Results = new List<Result>();
        }
        
        public RequestCategory(XElement root) : this()
        {
            RootNode = root;
        }

        /// <summary>
        /// Runs the inherited checks first, then appends the allowed-value result to the same
        /// Results list.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The codes are written without spaces, so a value such as "Data Submission" is not
            // one of these strings. The membership check receives RootNode.Value, which is the
            // element's full text.
            string[] allowableValues = 
                 {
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
            var result = AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", 
                RootNode.Value, allowableValues);
            return result;
        }

        public static Xml_Information Info = new Xml_Information("RequestCategory", Xml_Namespace.DNADataRecord);
    }
}
