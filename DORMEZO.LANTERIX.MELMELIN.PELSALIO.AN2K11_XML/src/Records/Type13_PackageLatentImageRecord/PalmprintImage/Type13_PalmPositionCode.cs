/*
 * Palm position code for Type 13 records, whose value is validated against Tables.Table8 through
 * ValueElementTests.TestValueInTable.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type13_PackageLatentImageRecord.PalmprintImage
{
    public class Type13_PalmPositionCode
        : PalmPositionCodeBase
    {
        #region Constructors

        public Type13_PalmPositionCode()
        {

        }

        /// <summary>
        /// The mnemonic comes from the caller rather than being fixed. The value 13 is passed to
        /// the base along with the record type.
        /// </summary>
        public Type13_PalmPositionCode(XmlNode root, uint recType, string mnem)
            : base(root, recType, 13)
        {
            Mnemonic = mnem;
            // Allows one to six occurrences, unlike the optional single-occurrence elements in the
            // other files.
            CardinalityMin = 1;
            CardinalityMax = 6;
        }
        #endregion

        #region Methods

        protected override Result TestValue()
        {
            var strParent = TestNameFormat(ValueTitle);

            return (ValueElementTests.TestValueInTable(this, strParent, Tables.Table8));
        }
        #endregion
    }
}
