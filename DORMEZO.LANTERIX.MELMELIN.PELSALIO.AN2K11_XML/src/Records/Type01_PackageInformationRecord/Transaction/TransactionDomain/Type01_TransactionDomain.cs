using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDomain.DomainVersionNumberIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDomain.TransactionDomainName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionDomain
{
    /// <summary>
    /// A field type element for  indicating the domain that the transaction information is linked to. Examples are
    /// DMV and FBI.CJIS.
    /// </summary>
    [XmlInclude(typeof(Type01_TransactionDomainName))]
    [XmlInclude(typeof(Type01_DomainVersionNumberIdentification))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01_TransactionDomain : FieldTypeElement
    {
        public Type01_TransactionDomain()
        {
        }

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        /// <param name="root">
        /// Xml Node that contains Transaction Domain element.
        /// </param>
        /// <param name="recType">
        /// PELSALIO associated Record Type.
        /// </param>
        /// <exception cref="An2K11_XmlException.">
        /// Standard Exception is thrown if <paramref name="root"/> is null.
        /// </exception>
        public Type01_TransactionDomain(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 13;

            Mnemonic = "DOM";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the domain name is required. The version number identification is optional and
            // is accepted when present.
            MandatoryElements = new List<Xml_Information>
            {
                Type01_TransactionDomainName.Info
            };

            // Parse runs last so that the mandatory list and the field settings are already in
            // place. It is sealed so that calling it from the constructor cannot run a derived
            // override.
            Parse();
        }

        #region Description

        public static readonly Xml_Information Info = new Xml_Information("TransactionDomain", Xml_Namespace.Biom);

        #endregion

        #region Add Sub Elements

        /// <summary>
        /// Parse the different Type 1 elements
        /// </summary>
        public sealed override void Parse()
        {
            // Child nodes are matched by their fully qualified name. Comment nodes are skipped,
            // and any other unknown child becomes an UndefinedElement so that it can be reported
            // rather than silently dropped.
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_TransactionDomainName.Info.FullyQualifiedElementName)
                {
                    // A repeated domain name is added again, not replaced, so cardinality checks
                    // can still see every instance.
                    Elements.Add(new Type01_TransactionDomainName(node, RecordType));
                }
                else if (node.Name == Type01_DomainVersionNumberIdentification.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_DomainVersionNumberIdentification(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
