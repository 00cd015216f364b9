/*
 * Parses the Biom TransactionApplicationProfile field of the Type-1 record. The constructor fixes
 * the record type, field number 16, mnemonic APS and a cardinality of 0 to 99, lists three
 * mandatory children, then runs Refine. Refine dispatches each direct child by qualified name to
 * the organization name, name or version identification class, skips comments, and keeps anything
 * else as an UndefinedElement.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileOrganizationName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile
{
    /// <summary>
    /// There is one XmlInclude for each type that Refine can add to Elements, so XmlSerializer can
    /// write each of them.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_ApplicationProfileOrganizationName))]
    [XmlInclude(typeof(Type01_ApplicationProfileName))]
    [XmlInclude(typeof(Type01_ApplicationProfileVersionIdentification))]
    public class Type01_TransactionApplicationProfile : FieldTypeElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("TransactionApplicationProfile", Xml_Namespace.Biom);

        #region Constructors

        public Type01_TransactionApplicationProfile()
        {
        }

        public Type01_TransactionApplicationProfile(XElement root, uint recType) : base(root, recType)
        {
            // Overwrites whatever recType the base stored with the package record's own constant,
            // so this field and every child Refine creates carry that record type.
            RecordType = Type01PackageInformationRecord_2011.RecType;
            FieldNumber = 16;
            Mnemonic = "APS";
            CardinalityMin = 0;
            // Together with the line above, this sets the cardinality bounds to 0 and 99.
            CardinalityMax = 99;
            // Lists all three children as mandatory. Refine itself adds whatever it finds and does
            // not check this list.
            MandatoryElements = new List<Xml_Information>
            {
                Type01_ApplicationProfileOrganizationName.Info, Type01_ApplicationProfileName.Info,
                Type01_ApplicationProfileVersionIdentification.Info
            };
            // Called last so that the children receive the overwritten RecordType, not the
            // constructor argument.
            Refine();
        }

        #endregion

        #region Methods

        #region Refine

        public sealed override void Refine()
        {
            foreach (XElement node in RootNode.Elements())
            {
                // Comparisons run in order and stop at the first match. A child whose name matches
                // none of the three, and which is not a comment, becomes an UndefinedElement
                // tagged with this field's Info.
                if (node.FullyQualifiedName() == Type01_ApplicationProfileOrganizationName.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ApplicationProfileOrganizationName(node, RecordType));
                }
                else if (node.FullyQualifiedName() == Type01_ApplicationProfileName.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ApplicationProfileName(node, RecordType));
                }
                else if (node.FullyQualifiedName() == Type01_ApplicationProfileVersionIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_ApplicationProfileVersionIdentification(node, RecordType));
                }
                else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    //Create element
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion

        #endregion
    }
}
