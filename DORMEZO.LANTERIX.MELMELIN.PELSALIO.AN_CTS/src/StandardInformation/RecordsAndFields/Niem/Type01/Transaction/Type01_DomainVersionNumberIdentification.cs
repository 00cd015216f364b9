/*
 * Parses one XML element into a typed node whose children become IdentificationID or
 * UndefinedElement objects, and tests its value as opaque. The parameterized constructor sets a
 * cardinality of zero or one and declares IdentificationID as the only valid child name. It then
 * calls Refine, which reads that list, so the list must be set first. The parent domain element
 * builds this object when it meets a child with a matching name.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionDomain
    {
        namespace DomainVersionNumberIdentification
        {
            /// <summary>
            /// The XmlInclude attributes register the child types with XmlSerializer so they can be
            /// serialized through base-typed references.
            /// </summary>
            [XmlInclude(typeof (IdentificationID))]
            [XmlInclude(typeof (IdentificationID))]
            [XmlInclude(typeof (UndefinedElement))]
            public class Type01_DomainVersionNumberIdentification : ValueElement
            {
                #region Initialization

                /// <summary>
                /// Parameterless constructor for serialization; it sets no cardinality, no valid
                /// children and no elements.
                /// </summary>
                public Type01_DomainVersionNumberIdentification()
                {
                }

                public Type01_DomainVersionNumberIdentification(XElement root, uint recType)
                    : base(root, recType)
                {
                    CardinalityMin = 0;
                    CardinalityMax = 1;
                    ValidSubElements = new List<Xml_Information> {IdentificationID.Info};
                    Refine();
                }

                #endregion

                public static readonly Xml_Information Info = new Xml_Information("DomainVersionNumberIdentification",
                    Xml_Namespace.Biom);

                public override ValueDescriptions ValueDescriptions
                {
                    // A new description object is built on each access.
                    get { return new Info_01_013_DVN_2011(); }
                }

                public sealed override void Refine()
                {
                    // A direct child whose fully qualified name matches any entry in
                    // ValidSubElements becomes an IdentificationID, whichever entry matched.
                    // Comment elements are dropped, and every other child becomes an
                    // UndefinedElement carrying this element's Info as its parent.
                    foreach (var node in RootNode.Elements())
                        if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                            Elements.Add(new IdentificationID(node, RecordType));
                        else if (node.FullyQualifiedName() != SharedConstants.CommentId) // ignore comment elements
                            Elements.Add(new UndefinedElement(node, Info, RecordType));
                }

                public override Result TestValue()
                {
                    // The whole element is handed to TestOpaqueValue, and its Result is returned
                    // unchanged.
                    return ValueElementTests.TestOpaqueValue(this);
                }
            }
        }
    }
}
