/*
 * Parses the transaction control reference element, turning its children into IdentificationID or
 * UndefinedElement objects. The parameterized constructor sets cardinality to zero or one, lists
 * IdentificationID as the only valid child, and then calls Refine, which depends on that list.
 * Unlike the domain version element, it keeps the inherited TestValue.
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
    namespace TransactionControlReferenceIdentification
    {
        /// <summary>
        /// Lets XmlSerializer handle the child types stored through base-typed references.
        /// </summary>
        [XmlInclude(typeof (IdentificationID))]
        [XmlInclude(typeof (UndefinedElement))]
        public class Type01_TransactionControlReferenceIdentification : ValueElement
        {
            #region Initialization

            /// <summary>
            /// For serialization only; no children are parsed on this path.
            /// </summary>
            public Type01_TransactionControlReferenceIdentification()
            {
            }

            public Type01_TransactionControlReferenceIdentification(XElement root, uint recType)
                : base(root, recType)
            {
                CardinalityMin = 0;
                CardinalityMax = 1;
                // Must be assigned before Refine below, because Refine matches children against
                // this list.
                ValidSubElements = new List<Xml_Information> {IdentificationID.Info};
                Refine();
            }

            #endregion
            /// <summary>
            /// Static and shared by all instances; Refine passes it as the parent information of
            /// each UndefinedElement.
            /// </summary>
            public static Xml_Information Info = new Xml_Information("TransactionControlReferenceIdentification",
                Xml_Namespace.Biom);

            public override ValueDescriptions ValueDescriptions
            {
                // Each access builds a new description.
                get { return new Info_01_010_TCR_2011(); }
            }

            public sealed override void Refine()
            {
                // Walks only direct children, in document order. A name matching any valid entry
                // yields an IdentificationID, a comment element is skipped, and anything else
                // becomes an UndefinedElement. Two matching children produce two entries, since no
                // count is enforced here.
                foreach (var node in RootNode.Elements())
                    if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.FullyQualifiedName()))
                        Elements.Add(new IdentificationID(node, RecordType));
                    else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
