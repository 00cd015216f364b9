/*
 * Describes a numeric density field of a record element read from XML, limited to 1 to 5 numeric
 * characters and tested against the range 1 to 99999. One constructor fixes field number 10 and
 * mnemonic "TVPS"; the other leaves both to the caller, so the same checks serve other fields.
 * TestValue reads the value string and hands it to the shared inclusive range assertion at level
 * L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    public class ImageVerticalPixelDensityValueBase : ValueElement
    {
        public ImageVerticalPixelDensityValueBase() { }

        public ImageVerticalPixelDensityValueBase(XElement root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 5, new Numeric())
                )
        {
            FieldNumber = 10;
            Mnemonic = "TVPS";
        }

        /// <summary>
        /// Lets a caller place this element at another field number and mnemonic, while the
        /// character constraint and range check stay the same.
        /// </summary>
        public ImageVerticalPixelDensityValueBase(XElement root, uint recType, uint fldNum, string mnem)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 5, new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = mnem;
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "ImageVerticalPixelDensityValue",
                Xml_Namespace.Biom
                );

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            var value = GetValueString();
            // The lower bound of 1 excludes "0" and "00", which pass the 1-to-5 numeric character
            // constraint but fail here.
            return AssertTest.InclusiveRange(eLevel.L1, name, value, 1u, 99999);
        }
    }
}
