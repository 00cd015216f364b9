using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfacess;
using PelsalioUtilities = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StaticMethods.Utilities.PelsalioUtilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type13_PackageLatentImageRecord.FingerImpressionImage
{
    /// <summary>
    /// The same type is parsed under two parents: FGP in the image block and FRMP inside a quality
    /// entry. The caller supplies the mnemonic, while the field number is always 13.
    /// </summary>
    [Serializable]
    public class Type13_FingerPositionCode : FingerPositionCodeBase
    {
        /// <summary>
        /// Requred Constructor to do base .Load Refined .Load.Overrided .Refine plus
        /// </summary>
        public Type13_FingerPositionCode() { }

        /// <summary>
        /// Standard Constructor to create a fully populated and refined class
        /// </summary>
        /// <param name="root">XML Node tree to be based in</param>
        /// <param name="mnem"> </param>
        /// <param name="recType"> </param>
        public Type13_FingerPositionCode(System.Xml.XmlNode root, uint recType, string mnem)
            : base(root, recType, 13)
        {
            // The mnemonic comes from the caller so that reports name the field of the parent that
            // holds this code.
            Mnemonic = mnem;

            // At least one and at most six position codes.
            CardinalityMin = 1;
            CardinalityMax = 6;
        }

        /// <summary>
        /// Special test condition for ValueElement
        /// </summary>
        /// <returns></returns>
        public override Result TestValue()
        {
            string me = TestNameFormat(SharedConstants.TestNames.Value);

            // The value must appear in the 2011 finger position code table, not in a fixed range
            // list.
            return ValueElementTests.TestValueInTable(this, me, AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableFingerPositionCodes);
        }
    }
}
