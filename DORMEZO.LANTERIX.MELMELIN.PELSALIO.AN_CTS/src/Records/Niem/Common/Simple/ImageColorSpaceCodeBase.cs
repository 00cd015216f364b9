/*
 * Holds an alphabetic code element of three or four letters. The caller supplies the field number
 * and the mnemonic is fixed as CSP. TestValue does not check a numeric range; it passes the
 * element to ValueElementTests.TestValueInTable, which judges the code against the 2011 color
 * space table.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class ImageColorSpaceCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageColorSpaceCode", Xml_Namespace
            .Biom);
        public ImageColorSpaceCodeBase() { }
        /// <summary>
        /// fldNum has no default, so every caller must give the field number for its own record.
        /// </summary>
        public ImageColorSpaceCodeBase(System.Xml.XmlNode root, uint recType, uint fldNum) :
            base(root, recType, new CharacterConstraints(3, 4, new Alphabetic()))
        {
            FieldNumber = fldNum;
            Mnemonic = "CSP";
        }
        public override void Test() => base.Test();
        /// <summary>
        /// The table decides validity. Length and letter type are covered by the character
        /// constraint set in the constructor.
        /// </summary>
        public override Result TestValue() =>
            ValueElementTests.TestValueInTable(this, TestNameFormat("Value"), AnsiPelsalioTables2011.TableColorSpaces);
    }
}
