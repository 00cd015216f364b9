/*
 * Finger position code element for Type 13 quality metric entries: the constructor forwards the
 * node and record type with 13 to the base, takes its mnemonic from the caller and allows one to
 * six occurrences, and TestValue checks the value, read as uint, against Table 8.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.FingerImpressionImage
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation;
    using System.Xml;

    ///<summary>
    /// Finger position code of a quality metric entry. The value must
    /// be one of the finger positions of Table 8.
    ///</summary>
    public class Type13_FingerPositionCode : FingerPositionCodeBase
    {
        public Type13_FingerPositionCode() { }

        public Type13_FingerPositionCode(XmlNode root, uint recType, string mnem)
            : base(root, recType, 13)
        {
            // The mnemonic comes from the parent element; the Type 13 quality parser passes FRMP.
            Mnemonic = mnem;
            CardinalityMin = 1;
            CardinalityMax = 6;
        }

        #region Tests
        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle, null);
            return ValueElementTests.TestValueInTable<uint>(this, testName, Tables.Table8);
        }
        #endregion
    }
}
