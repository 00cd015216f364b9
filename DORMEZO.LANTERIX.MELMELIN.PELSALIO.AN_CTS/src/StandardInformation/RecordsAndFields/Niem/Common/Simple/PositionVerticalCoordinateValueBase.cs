/*
 * Describes a vertical coordinate field read from XML, with the field number supplied by the
 * caller and the mnemonic fixed. Values are limited to 1 to 5 numeric characters and must fall
 * within 0 to 99999, the same limits as the horizontal coordinate.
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
    public class PositionVerticalCoordinateValueBase : ValueElement
    {
        public PositionVerticalCoordinateValueBase() { }

        /// <summary>
        /// Only the mnemonic and the character constraint are fixed here; the field number is
        /// whatever the caller passes.
        /// </summary>
        public PositionVerticalCoordinateValueBase(XElement root, uint recType, uint fldNum)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 5, new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = "VPO";
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "PositionVerticalCoordinateValue",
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
            // Any string of one to five digits maps into 0 to 99999, so "00000" and "99999" both
            // pass.
            return AssertTest.InclusiveRange(eLevel.L1, name, value, 0u, 99999);
        }
    }
}
