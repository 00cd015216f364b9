/*
 * Wraps a friction ridge position code value from a Type-13 record and checks it against the
 * finger position code table. The constructor passes the character rules to ValueElement and sets
 * field number 13 and a cardinality of one to six. The caller supplies the mnemonic. TestValue
 * looks the value up, as a uint, in the 2011 finger position code table.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type13.FrictionRidgeImage
{
    public class Type13_FrictionRidgePositionCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FrictionRidgePositionCode",
            Xml_Namespace.Biom);

        public Type13_FrictionRidgePositionCode()
        {
        }

        public Type13_FrictionRidgePositionCode(System.Xml.Linq.XElement root, uint recType, string mnem)
            : base(root, recType,
                new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 13;
            Mnemonic = mnem;
            CardinalityMin = 1;
            CardinalityMax = 6;
        }

        #region Methods

        /// <summary>
        /// Adds no checks of its own; base.Test runs the inherited tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // The name format labels this result as the Value test. The table lookup decides pass
            // or fail, so a value missing from TableFingerPositionCodes fails even if it meets the
            // character rules.
            string nameFormat = TestNameFormat("Value", null);
            return ValueElementTests.TestValueInTable<uint>(this, nameFormat, AnsiPelsalioTables2011.TableFingerPositionCodes);
        }

        #endregion
    }
}
