/*
 * Checks a value element whose text must not be empty. The XElement constructor stores the node
 * and prefix. Test runs the base checks first and then adds one length result to Results.
 */
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common
{
    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Response ISO_IEC_19794_14_ed3.Elems.DNADataRecord ISO_IEC_19794_14_ed3.Elems.UserDefinedDataRecord
    public class NonEmptyStringType : ValueElement
    {
        protected string _typeSpecificPrefix;
        public NonEmptyStringType()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public NonEmptyStringType(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            // Call base Test
            base.Test();

            Results.Add(LengthTest());
        }

        private Result LengthTest()
        {
            // XElement.Value joins all descendant text, so an element holding only child markup
            // gives 0 and fails at level L2, while a single space gives 1 and passes.
            int XMLLength = RootNode.Value.Length;
            return AssertTest.GreaterThanEqual(eLevel.L2, "Is Length Greater or Equal to 1?", XMLLength, 1);
        }

        public static Xml_Information Info = new Xml_Information(nameof(NonEmptyStringType), Xml_Namespace.DNADataRecord_ed3);
    }
}
