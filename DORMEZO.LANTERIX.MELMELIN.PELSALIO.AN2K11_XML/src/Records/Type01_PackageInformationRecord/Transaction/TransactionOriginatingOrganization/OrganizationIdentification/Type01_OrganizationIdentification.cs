/*
 * Organization-identification element labelled as field 8 with mnemonic ORI, restricted to
 * ASCII-printable characters with at least one character. Leading and trailing whitespace are
 * reported as an error.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization.OrganizationIdentification
{
    public class Type01_OrganizationIdentification : OrganizationIdentificationBase
    {
        public Type01_OrganizationIdentification()
            : base()
        {
            
        }
        /// <summary>
        /// This runs after the base constructor has parsed the children. Setting AllowWhiteSpace to
        /// false repeats ValueElement's default.
        /// </summary>
        public Type01_OrganizationIdentification(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 8;
            Mnemonic = "ORI";
            CharFormat = new CharacterConstraints(1, null, new AsciiPrintable());
            AllowWhiteSpace = false;
        }
    }
}
