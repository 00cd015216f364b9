/*
 * Wraps the organization-name child of the application-profile field as a value element. The
 * parent's Refine creates it when a child node's name equals Info.FullyQualifiedElementName.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileOrganizationName
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Xml;

    public class Type01_ApplicationProfileOrganizationName : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ApplicationProfileOrganizationName", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer uses this parameterless constructor to rebuild the type, which the parent
        /// lists in its XmlInclude attributes.
        /// </summary>
        public Type01_ApplicationProfileOrganizationName()
        {
        }

        public Type01_ApplicationProfileOrganizationName(XmlNode root, uint recType) : base(root, recType)
        {
        }

        /// <summary>
        /// Returns a fresh description object on each read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_01_016_APO_2011();
    }
}
