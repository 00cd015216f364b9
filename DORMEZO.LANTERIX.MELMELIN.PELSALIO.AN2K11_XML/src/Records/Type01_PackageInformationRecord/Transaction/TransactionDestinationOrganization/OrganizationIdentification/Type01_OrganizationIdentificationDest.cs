/*
 * Organization-identification element labelled as field 7 with mnemonic DAI, restricted to
 * ASCII-printable characters with at least one character.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization.OrganizationIdentification
{
    public class Type01_OrganizationIdentificationDest : OrganizationIdentificationBase
    {
        public Type01_OrganizationIdentificationDest()
            : base()
        {
            
        }
        /// <summary>
        /// The base constructor has already parsed the children. These assignments override its
        /// field number, mnemonic and character type, which Title and Test read later.
        /// </summary>
        public Type01_OrganizationIdentificationDest(System.Xml.XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 7;
            Mnemonic = "DAI";
            CharFormat = new CharacterConstraints(1, null, new AsciiPrintable());
        }
    }
}
