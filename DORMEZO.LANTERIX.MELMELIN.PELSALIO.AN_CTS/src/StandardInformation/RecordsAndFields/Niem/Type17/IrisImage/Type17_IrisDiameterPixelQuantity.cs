/*
 * Parses the iris diameter in pixels as a numeric value of 2 to 4 characters, labelled field 26
 * with mnemonic "IRD" and allowed zero or one time. At level L1 it checks that the value lies
 * between 10 and 9999 inclusive.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_IrisDiameterPixelQuantity : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisDiameterPixelQuantity",
            Xml_Namespace.Biom);


        public Type17_IrisDiameterPixelQuantity()
        {
        }

        public Type17_IrisDiameterPixelQuantity(XElement root, uint recType) : base(root, recType,
            new CharacterConstraints(2, 4, new Numeric()))
        {
            FieldNumber = 26;
            Mnemonic = "IRD";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        #region Assert Actions

        public override Result TestValue()
        {
            string attMbr = TestNameFormat("Value");
            string eleValTxt = GetValueString();
            // The bounds line up with the 2-to-4 digit constraint: 10 is the smallest two-digit
            // number and 9999 the largest four-digit one. For example, "250" passes, while "5" is
            // below 10.
            return (AssertTest.InclusiveRange(eLevel.L1, attMbr, eleValTxt, (uint) 10, 9999));
        }

        #endregion
    }
}
