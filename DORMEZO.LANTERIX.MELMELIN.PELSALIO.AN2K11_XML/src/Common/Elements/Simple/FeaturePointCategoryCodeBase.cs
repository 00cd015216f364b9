/*
 * Represents a feature point category code element that is read from an XML node and held to one
 * numeric character. Unlike elements that fix their own field number, this one takes it from the
 * caller, so one class can serve more than one field. TestValue then narrows that single digit
 * with an inclusive range check reported at level L1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class FeaturePointCategoryCodeBase : ValueElement
    {
        /// <summary>
        /// Sets neither FieldNumber nor Mnemonic, so any values they hold come from elsewhere.
        /// </summary>
        public FeaturePointCategoryCodeBase() { }

        /// <summary>
        /// The field number comes from the caller. Exactly one numeric character is allowed.
        /// </summary>
        public FeaturePointCategoryCodeBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            // Taken from the parameter rather than fixed, so each caller decides which field this
            // element stands for.
            FieldNumber = fldNum;
            Mnemonic = "FPT";
        }
        /// <summary>
        /// Adds no checks of its own and runs the base test unchanged.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        protected override Result TestValue()
        {
            // Builds the title that the range check reports under, formatted from ValueTitle.
            string valueTitle = TestNameFormat(ValueTitle, null);
            // Reads the value, honouring the element's AllowWhiteSpace setting.
            string valueString = GetValueString(AllowWhiteSpace);
            // Only 1 and 2 pass. A single digit already rules out longer values, so this check
            // rejects 0 and 3 to 9.
            return AssertTest.InclusiveRange(eLevel.L1, valueTitle, valueString, 1, 2);
        }
        /// <summary>
        /// Static, so every instance shares one XML name and namespace pairing.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointCategoryCode", Xml_Namespace.Biom);
    }
}
