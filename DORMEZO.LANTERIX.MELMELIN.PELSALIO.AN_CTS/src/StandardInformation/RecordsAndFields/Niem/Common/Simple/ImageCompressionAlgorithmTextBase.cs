/*
 * Models the image compression algorithm text as a value element with field number 11 and mnemonic
 * CGA. The base class limits it to three to five alphanumeric characters. TestValue checks that
 * the value is one of the entries in the compression code table of the 2011 table set, so the
 * constraint covers length and character type and the table covers membership.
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

    // <xs:element name="ImageCompressionAlgorithmText" type="niem-xs:stringSimpleType">
    public class ImageCompressionAlgorithmTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCompressionAlgorithmText", Xml_Namespace.Biom);

        public ImageCompressionAlgorithmTextBase()
        { }

        public ImageCompressionAlgorithmTextBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 5, new Alphanumeric()))
        {
            FieldNumber = 11;
            Mnemonic = "CGA";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// A value such as five letters passes the character constraint yet fails here if the
        /// compression code table does not list it.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            return ValueElementTests.TestValueInTable(this, test, AnsiPelsalioTables2011.TableCompressionCodes);
        }
    }
}
