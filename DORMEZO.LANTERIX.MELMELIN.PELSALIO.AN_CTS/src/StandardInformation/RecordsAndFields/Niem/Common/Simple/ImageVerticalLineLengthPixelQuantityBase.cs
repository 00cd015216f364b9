/*
 * Describes one numeric field of a record element read from XML, and checks its value. The
 * constructor fixes the field number, the mnemonic and a numeric constraint of 2 to 5 characters,
 * and TestValue adds a range check of 10 to 99999. The two limits agree, since 10 is the smallest
 * two-digit number and 99999 the largest five-digit one.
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
    public class ImageVerticalLineLengthPixelQuantityBase : ValueElement
    {
        /// <summary>
        /// Sets nothing of its own, so field number, mnemonic and constraints keep whatever the
        /// base default gives.
        /// </summary>
        public ImageVerticalLineLengthPixelQuantityBase() { }

        public ImageVerticalLineLengthPixelQuantityBase(XElement root, uint recType)
            : base(
            root, 
            recType,
            new CharacterConstraints(2, 5, new Numeric())
            )
        {
            FieldNumber = 7;
            Mnemonic = "VLL";
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "ImageVerticalLineLengthPixelQuantity",
                Xml_Namespace.Biom
                );

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            // A value such as "09" passes the character constraint but falls below 10, and the
            // failure is reported at level L1.
            return AssertTest.InclusiveRange(eLevel.L1, name, GetValueString(), 10u, 99999);
        }
    }
}
