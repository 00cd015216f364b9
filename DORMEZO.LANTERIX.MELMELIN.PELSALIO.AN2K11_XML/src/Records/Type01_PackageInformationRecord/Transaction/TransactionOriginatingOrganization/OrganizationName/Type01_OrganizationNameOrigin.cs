/*
 * Specializes the organization name for the originating organization of the Type-1 record: field
 * 17, mnemonic OAN, printable ASCII and no white space replace what the base constructor set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionOriginatingOrganization.OrganizationName
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification="Reviewed. Suppression is OK here.")]
    public class Type01_OrganizationNameOrigin : OrganizationNameBase
    {
        public Type01_OrganizationNameOrigin()
        {
        }

        /// <summary>
        /// The recType argument is not passed on. The base always receives
        /// Type01PackageInformationRecord.RecType, so this element reports the Type-1 record type
        /// whatever the caller supplies.
        /// </summary>
        public Type01_OrganizationNameOrigin(XmlNode root, uint recType) : base(root, Type01PackageInformationRecord.RecType)
        {
            FieldNumber = 17;
            Mnemonic = "OAN";
            CardinalityMin = 0;
            CardinalityMax = 1;
            CharFormat = new CharacterConstraints(1, null, new AsciiPrintable());
            // Set only here; the destination variant leaves this flag untouched.
            AllowWhiteSpace = false;
        }
    }
}
