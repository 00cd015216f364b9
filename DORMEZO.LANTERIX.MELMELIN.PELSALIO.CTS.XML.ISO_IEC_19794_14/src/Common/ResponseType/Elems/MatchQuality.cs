using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems
{
    /// <summary>
    /// Definition: A value that indicates the relative quality of a match. Note that the value does not 
    /// take into account match likelihoods based on supplemental information such as race, ethnicity, 
    /// geography, and other denominator information. Applicable if the ResponseCategoryCode 
    /// is REQ_RESP_NONMATCH, REQ_RESP_HIT, or REQ_RESP_MATCHCANDIDATE.
    /// </summary>
    public class MatchQuality : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public MatchQuality()
        {
            Results = new List<Result>();
        }

        public MatchQuality(XElement root ,string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <summary>
        /// The base checks run before the allowed-value check, so one MatchQuality yields the base
        /// results followed by exactly one membership result.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(ValueTest());
        }

        /// <summary>
        /// Each allowed value must match one of four exact codes, each with a numeric prefix. For
        /// example, "1-ExactMatch" passes, while "ExactMatch" and "1" fail.
        /// </summary>
        private Result ValueTest()
        {
            string[] allowableValues = 
                 {
                     "1-ExactMatch",
                     "2-OneWildcardDifference",
                     "3-OneMicrovariantDifference",
                     "4-OneOtherDifference"
                 };
            // RootNode.Value joins all descendant text. An empty element therefore tests ""
            // against the list.
            var result = AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?",
                                             RootNode.Value, allowableValues);
            return result;
        }


        public static Xml_Information Info = new Xml_Information("MatchQuality", Xml_Namespace.DNADataRecord);
    }
}
