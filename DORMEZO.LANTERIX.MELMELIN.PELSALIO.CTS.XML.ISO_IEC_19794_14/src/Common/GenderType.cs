using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common
{
    /// <summary>
    /// The Gender Type CBEFF 201 standard define it S14 to be a string with length 6 which contains the following values: Male, Female and Other.
    /// The ISO 19794-14:2021 standard has also added the value: Unknown. Therefore, following the 19794-14 standard, the value can have as 
    /// return: Male, Female, Other, and Unknown.
    /// </summary>
    public class GenderType : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("GenderType", Xml_Namespace.DNADataRecord);

        protected string _typeSpecificPrefix;

        /// <inheritdoc />
        public GenderType()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public GenderType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();
            // The value rule is added after the base results.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The list is matched exactly and is case-sensitive, so "male" or "M" fails. "Unknown"
            // is accepted as well as the three other values.
            var allowedValues = new[] { "Female", "Male", "Other", "Unknown" };
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value,
                allowedValues);
        }
    }
}
