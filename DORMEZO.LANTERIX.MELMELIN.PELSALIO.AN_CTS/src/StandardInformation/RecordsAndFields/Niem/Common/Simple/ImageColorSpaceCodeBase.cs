/*
 * Models the image color space code, a value element of three or four alphabetic characters with
 * mnemonic CSP and a field number chosen by the caller. TestValue accepts the value only if it
 * appears in the color space table of the 2011 table set, and the lookup goes through
 * ValueElementTests.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    // <xs:element name="ImageColorSpaceCode" type="niem-xs:unsignedIntCodeSimpleType">
    public class ImageColorSpaceCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageColorSpaceCode", Xml_Namespace.Biom);

        public ImageColorSpaceCodeBase()
        { }

        public ImageColorSpaceCodeBase(XElement root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(3, 4, new Alphabetic()))
        {
            FieldNumber = fldNum;
            Mnemonic = "CSP";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The constraint given to the base class already limits length and character type. This
        /// check adds table membership, so a well-formed but unlisted code of letters still fails.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            return ValueElementTests.TestValueInTable(this, test, AnsiPelsalioTables2011.TableColorSpaces);
        }
    }
}
