/*
 * Parses the transaction domain field, mapping its children to the domain name element, the domain
 * version element or undefined elements. The parameterized constructor fixes the field number and
 * mnemonic, sets cardinality to zero or one, marks the domain name as mandatory, and then calls
 * Refine. Building a version element runs that element's own Refine, so the nested identification
 * children are parsed in the same pass.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDomain.TransactionDomainName;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDomain.DomainVersionNumberIdentification;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionDomain
    {
        /// <summary>
        /// Registers the domain child types with XmlSerializer so children held through base-typed
        /// references can be serialized.
        /// </summary>
        [XmlInclude(typeof(Type01_TransactionDomainName))]
        [XmlInclude(typeof(Type01_DomainVersionNumberIdentification))]
        [XmlInclude(typeof(UndefinedElement))]
        public class Type01_TransactionDomain : FieldTypeElement
        {
            #region Initialization

            /// <summary>
            /// Parameterless serialization constructor; it sets no field number, no mnemonic and no
            /// children.
            /// </summary>
            public Type01_TransactionDomain()
            {
            }

            public Type01_TransactionDomain(XElement root, uint recType)
                : base(root, recType)
            {
                FieldNumber = 13; //should never change
                Mnemonic = "DOM"; //should never change
                CardinalityMin = 0;
                // changed from 1 to 0 with 2013 standard. It was erroneously 1 in the past (DOM-13.002 Field Type Var-{0|1} above)
                CardinalityMax = 1;
                // The version element is optional: only the domain name appears in this list.
                MandatoryElements = new List<Xml_Information> {Type01_TransactionDomainName.Info};
                Refine();
            }

            #endregion

            public static readonly Xml_Information Info = new Xml_Information("TransactionDomain",
                Xml_Namespace.Biom);

            public sealed override void Refine()
            {
                // Children are matched in document order. A name match creates
                // Type01_TransactionDomainName, and a version match creates
                // Type01_DomainVersionNumberIdentification. Any remaining non-comment child
                // becomes an UndefinedElement with this Info as parent. Duplicate children are all
                // kept, since no count is checked here.
                foreach (var node in RootNode.Elements())
                    if (node.FullyQualifiedName() == Type01_TransactionDomainName.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_TransactionDomainName(node, RecordType));
                    else if (node.FullyQualifiedName() ==
                             Type01_DomainVersionNumberIdentification.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_DomainVersionNumberIdentification(node, RecordType));
                    else if (node.FullyQualifiedName() != SharedConstants.CommentId) // ignore comment elements
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
