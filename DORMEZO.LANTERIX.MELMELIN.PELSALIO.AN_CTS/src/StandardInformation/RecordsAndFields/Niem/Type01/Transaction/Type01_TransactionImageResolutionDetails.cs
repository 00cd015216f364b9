/*
 * Parses a container that holds two image resolution values. The constructor lists both values as
 * mandatory and then calls Refine, which walks the root node's direct child elements and wraps
 * each one in a typed element added to Elements. A child matching either resolution name becomes
 * its own leaf type; those leaf constructors allow leading zeros, and their Test adds a resolution
 * format check. Comment elements are dropped, and any other child becomes an UndefinedElement. The
 * XmlInclude attributes list every type that Refine can place in Elements.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionImageResolutionDetails
    {
        /// <summary>
        /// Serializer needs every concrete child type stored in Elements.
        /// </summary>
        [XmlInclude(typeof (UndefinedElement))]
        [XmlInclude(typeof (Type01_NominalTransmittingResolutionValue))]
        [XmlInclude(typeof (Type01_NativeScanningResolutionValue))]
        public class Type01_TransactionImageResolutionDetails : ContainerElement
        {
            #region Initialization

            /// <summary>
            /// Parameterless constructor exists for XmlSerializer only.
            /// </summary>
            public Type01_TransactionImageResolutionDetails()
            {
            }

            /// <summary>
            /// Unlike the parameterless constructor, this one calls Refine, so only instances built
            /// from an XElement have their children parsed here.
            /// </summary>
            public Type01_TransactionImageResolutionDetails(XElement root, uint recType)
                : base(root, recType)
            {
                // Both resolution values must be present whenever this container appears.
                MandatoryElements = new List<Xml_Information>
                {
                    Type01_NativeScanningResolutionValue.Info,
                    Type01_NominalTransmittingResolutionValue.Info
                };
                // Refine follows MandatoryElements so the mandatory check has its list.
                Refine();
            }

            #endregion
            /// <summary>
            /// This also serves as the parent information passed to each UndefinedElement that
            /// Refine creates for an unexpected child.
            /// </summary>
            public static readonly Xml_Information Info =
                new Xml_Information("TransactionImageResolutionDetails", Xml_Namespace.Biom);

            /// <summary>
            /// Only direct children are examined, and they are matched by fully qualified name, so
            /// a right local name in another namespace becomes an UndefinedElement. Duplicates are
            /// not filtered: two native resolution children yield two
            /// Type01_NativeScanningResolutionValue entries, and no count check happens here.
            /// </summary>
            public sealed override void Refine()
            {
                // Each resolution child is routed to its own type so its own value and format
                // tests run; comments are skipped and other children are kept as UndefinedElement.
                foreach (var node in RootNode.Elements())
                    if (node.FullyQualifiedName() == Type01_NativeScanningResolutionValue.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_NativeScanningResolutionValue(node, RecordType));
                    else if (node.FullyQualifiedName() ==
                             Type01_NominalTransmittingResolutionValue.Info.FullyQualifiedElementName)
                        Elements.Add(new Type01_NominalTransmittingResolutionValue(node, RecordType));
                    else if (node.FullyQualifiedName() != SharedConstants.CommentId)
                        Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }
    }
}
