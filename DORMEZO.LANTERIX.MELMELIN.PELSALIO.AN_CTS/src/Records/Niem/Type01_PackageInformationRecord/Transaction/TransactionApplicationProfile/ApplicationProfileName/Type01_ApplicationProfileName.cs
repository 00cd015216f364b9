/*
 * Wraps the application profile name child of the application-profile field as a value element.
 * The parent's Refine builds it when a child node's name equals Info.FullyQualifiedElementName.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileName
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Xml;

    public class Type01_ApplicationProfileName : ValueElement
    {
        /// <summary>
        /// Element name and namespace that the parent compares against child node names to
        /// recognize this node.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ApplicationProfileName", Xml_Namespace.Biom);

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild this type.
        /// </summary>
        public Type01_ApplicationProfileName()
        {
        }

        public Type01_ApplicationProfileName(XmlNode root, uint recType) : base(root, recType)
        {
        }

        /// <summary>
        /// A new description object is built on every read.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_01_016_APN_2011();
    }
}
