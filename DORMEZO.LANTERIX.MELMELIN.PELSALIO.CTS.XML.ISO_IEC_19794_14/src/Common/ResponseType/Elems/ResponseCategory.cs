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
    /// Definition: The type of response (ex. Match, No Hit)
    /// </summary>
    public class ResponseCategory : ValueElement
    {
        private readonly string _typeSpecificPrefix;

        public ResponseCategory()
        {
            Results = new List<Result>();
        }

        public ResponseCategory(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <summary>
        /// The base checks run first, then a single membership test against the fifteen allowed
        /// categories.
        /// </summary>
        public override void Test()
        {
            base.Test();

            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Response's rules compare against these literals, so renaming an entry here also
            // requires matching changes in.
            string[] allowableValues = 
                 {
                     "UnableToProcess",
                     "DataAdded",
                     "DataEdited",
                     "DataRemoved",
                     "DataVerifiedExist",
                     "DataVerifiedNotExist",
                     "NonMatch",
                     "Match",
                     "NoHit",
                     "Hit",
                     "MatchCandidate",
                     "KinshipVerified",
                     "KinshipNegated",
                     "KinshipCandidate",
                     "Other"
                 };
            var result = AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", 
                RootNode.Value, allowableValues);
            return result;
        }

        public static Xml_Information Info = new Xml_Information("ResponseCategory", Xml_Namespace.DNADataRecord);
    }
}
