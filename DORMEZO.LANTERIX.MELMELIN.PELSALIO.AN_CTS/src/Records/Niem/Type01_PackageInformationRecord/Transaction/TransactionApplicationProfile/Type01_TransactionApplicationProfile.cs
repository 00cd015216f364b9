/*
 * Builds the application-profile field of the Type01 package record from its XML node. The XML
 * constructor fixes the record type, field number, mnemonic, cardinality and three mandatory
 * children, and then calls Refine. Refine walks the child nodes in document order and creates the
 * matching organization-name, name or version-identification element, passing each one this
 * field's record type. Comment nodes are skipped, and any other child becomes an UndefinedElement
 * tagged with this field's Info.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileName;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileOrganizationName;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(ApplicationProfileOrganizationName.Type01_ApplicationProfileOrganizationName))]
    [XmlInclude(typeof(ApplicationProfileName.Type01_ApplicationProfileName))]
    [XmlInclude(typeof(ApplicationProfileVersionIdentification.Type01_ApplicationProfileVersionIdentification))]
    public class Type01_TransactionApplicationProfile : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionApplicationProfile", Xml_Namespace.Biom);

        public Type01_TransactionApplicationProfile()
        {
        }

        public Type01_TransactionApplicationProfile(XmlNode root, uint recType) : base(root, recType)
        {
            // This replaces whatever recType the caller passed. It is set before Refine, so every
            // child receives this value rather than the argument.
            this.RecordType = Type01PackageInformationRecord_2011.RecType;
            this.FieldNumber = 16;
            this.Mnemonic = "APS";
            // Declares between 0 and 99 occurrences of this field.
            this.CardinalityMin = 0;
            this.CardinalityMax = 99;
            // Lists the three children that must be present. Refine only builds elements and does
            // not check for them itself.
            this.MandatoryElements = new List<Xml_Information>
                                         {
                                             ApplicationProfileOrganizationName.Type01_ApplicationProfileOrganizationName
                                                 .Info,
                                             ApplicationProfileName.Type01_ApplicationProfileName.Info,
                                             ApplicationProfileVersionIdentification.Type01_ApplicationProfileVersionIdentification
                                                 .Info
                                         };

            // Runs last, so it sees the final RecordType and fills Elements before the constructor
            // returns.
            this.Refine();
        }

        public override sealed void Refine()
        {
            foreach (XmlNode node in this.RootNode.ChildNodes)
            {
                // Branches are tried in order and the first name match wins. Duplicate children
                // are each added, so two name nodes give two Type01_ApplicationProfileName
                // elements.
                if (node.Name
                    == ApplicationProfileOrganizationName.Type01_ApplicationProfileOrganizationName.Info
                        .FullyQualifiedElementName)
                {
                    this.Elements.Add(
                        new Type01_ApplicationProfileOrganizationName(node, this.RecordType));
                }
                else if (node.Name == Type01_ApplicationProfileName.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new Type01_ApplicationProfileName(node, this.RecordType));
                }
                else if (node.Name == Type01_ApplicationProfileVersionIdentification.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(
                        new Type01_ApplicationProfileVersionIdentification(node, this.RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
                }
            }
        }
    }
}
