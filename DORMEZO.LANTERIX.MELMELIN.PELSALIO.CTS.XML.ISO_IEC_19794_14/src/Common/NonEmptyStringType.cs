/*
 * Checks that an element's text is at least one character long and records the outcome in Results.
 * Test runs the base checks first and then adds one length result. TransactionId and
 * RespondingToRequestId derive from this class, so they get the same check through their own
 * base.Test() calls.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common
{
    public class NonEmptyStringType : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("NonEmptyStringType", Xml_Namespace.DNADataRecord);

        protected string _typeSpecificPrefix;

        /// <inheritdoc />
        public NonEmptyStringType()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public NonEmptyStringType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // Only this constructor sets the prefix; the parameterless one leaves it null.
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            Results.Add(LengthTest());
        }

        private Result LengthTest()
        {
            // XElement.Value joins all descendant text, so an empty element such as <X/> gives
            // length 0 and fails, while two spaces give length 2.
            var length = RootNode.Value.Length;
            return AssertTest.GreaterThanEqual(eLevel.L1, "Is Length Greater or Equal to 1?", length, 1);
        }
    }
}
