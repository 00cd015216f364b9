/*
 * Parses the eye position code as a single numeric character, labelled field 3 with mnemonic
 * "ELR", and checks at level L1 that it lies between 0 and 2 inclusive. No cardinality is set in
 * this constructor, unlike the iris diameter and eye colour elements.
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
    public class Type17_IrisEyePositionCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisEyePositionCode", Xml_Namespace.Biom);

        #region Constructor(s)

        public Type17_IrisEyePositionCode()
        {
        }

        public Type17_IrisEyePositionCode(XElement root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 3;
            Mnemonic = "ELR";
        }

        public override void Test()
        {
            base.Test();
        }

        #endregion

        #region Assert Actions

        public override Result TestValue()
        {
            string attMbr = TestNameFormat("Value");
            string eleValTxt = GetValueString();
            // Any single digit passes the character constraint, so the range does the filtering:
            // "0", "1" and "2" pass, while "3" through "9" fail.
            return (AssertTest.InclusiveRange(eLevel.L1, attMbr, eleValTxt, (uint) 0, 2));
        }

        #endregion
    }
}
