/*
 * Parses the eye colour attribute code as exactly three alphabetic characters, labelled field 20
 * with mnemonic "ECL" and allowed zero or one time. TestValue checks at level L1 that the value
 * appears in AnsiPelsalioTables2011.Table17EyeColorCodes. It leaves the lookup to
 * ValueElementTests.TestValueInTable, which receives this element itself, and Test only defers to
 * the base.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type17.IrisImage
{
    public class Type17_IrisEyeColorAttributeCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("IrisEyeColorAttributeCode",
            Xml_Namespace.Biom);


        public Type17_IrisEyeColorAttributeCode()
        {
        }

        public Type17_IrisEyeColorAttributeCode(XElement root, uint recType) : base(root, recType,
            new CharacterConstraints(3, 3, new Alphabetic()))
        {
            FieldNumber = 20;
            Mnemonic = "ECL";
            // Cardinality is set on this value element itself, unlike the occlusion codes, which
            // leave it unset.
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
            return (ValueElementTests.TestValueInTable(this, attMbr, AnsiPelsalioTables2011.Table17EyeColorCodes));
        }

        #endregion
    }
}
