/*
 * Specializes the organization name for the destination organization of the Type-1 record. After
 * the base constructor sets field 993, SAN and a 1 to 125 Unicode limit, this constructor replaces
 * them with field 17, mnemonic DAN and printable ASCII.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization.OrganizationName
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed. Suppression is OK here.")]
    public class Type01_OrganizationNameDest : OrganizationNameBase
    {
        public Type01_OrganizationNameDest()
        {
        }

        public Type01_OrganizationNameDest(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 17;
            Mnemonic = "DAN";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Replaces the base's Unicode limit of 125 with printable ASCII and a null maximum;
            // the white-space flag stays as inherited, unlike the originating variant.
            CharFormat = new CharacterConstraints(1, null, new AsciiPrintable());
        }
    }
}
