/*
 * Builds the transaction application profile field from an XML node. The constructor fixes the
 * field's identity and limits, then walks the node's children once, wrapping each recognised child
 * in its own element class and adding it to Elements in document order. The organization name,
 * profile name and version identification children are listed as mandatory. Children named as the
 * comment identifier are dropped, and any other child is kept as an UndefinedElement tagged with
 * this field's Info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileOrganizationName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction
{
    namespace TransactionApplicationProfile
    {
        // Root Element
        [XmlInclude(typeof(Type01_ApplicationProfileOrganizationName))]
        [XmlInclude(typeof(UndefinedElement))]
        [XmlInclude(typeof(Type01_ApplicationProfileName))]
        [XmlInclude(typeof(Type01_ApplicationProfileVersionIdentification))]
        public class Type01_TransactionApplicationProfile : FieldTypeElement
        {
            /// <summary>
            /// Shared descriptor of this field's element name, also passed to each UndefinedElement
            /// that Parse creates.
            /// </summary>
            public static readonly Xml_Information Info = new Xml_Information(@"TransactionApplicationProfile", Xml_Namespace.Biom);

            /// <summary>
            /// Parameterless constructor, which XmlSerializer needs to create the type; it parses
            /// nothing and sets none of the field properties.
            /// </summary>
            public Type01_TransactionApplicationProfile() { }

            public Type01_TransactionApplicationProfile(XmlNode root, uint recType)
                : base(root, recType)
            {
                // RecordType must be set before Parse runs, because Parse hands it to every child
                // it creates; the value comes from the package information record, not from
                // recType.
                RecordType = Type01PackageInformationRecord.RecType;
                FieldNumber = 16;
                Mnemonic = "APS";
                CardinalityMin = 0;
                CardinalityMax = 99;
                // Parse does not check this list; it only records which children are present,
                // duplicates included.
                MandatoryElements = new List<Xml_Information>
                {
                    Type01_ApplicationProfileOrganizationName.Info,
                    Type01_ApplicationProfileName.Info,
                    Type01_ApplicationProfileVersionIdentification.Info
                };
                Parse();
            }

            /// <summary>
            /// Sealed so the call in the constructor always runs this version. Names are compared
            /// by exact, case-sensitive equality with XmlNode.Name, which includes any prefix, so a
            /// child with a different prefix becomes an UndefinedElement.
            /// </summary>
            public sealed override void Parse()
            {
                foreach (XmlNode element in RootNode.ChildNodes)
                {
                    if (element.Name == Type01_ApplicationProfileOrganizationName.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_ApplicationProfileOrganizationName(element, RecordType));
                    else if (element.Name == Type01_ApplicationProfileName.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_ApplicationProfileName(element, RecordType));
                    else if (element.Name == Type01_ApplicationProfileVersionIdentification.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_ApplicationProfileVersionIdentification(element, RecordType));
                    else if(element.Name != An2K11_Xml.CommentId)
                        Elements.Add(new UndefinedElement(element, Info, RecordType));
                }
            }
        }

    }
}
