/*
 * Parses a resolution-details container whose children are a native scanning resolution value and
 * a nominal transmitting resolution value. The constructor marks both as mandatory and then runs
 * Parse. Parse walks the direct child nodes, builds the matching typed element for each of the two
 * known names, drops comment nodes and wraps anything else in an UndefinedElement tagged with this
 * container's Info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails
{
    [XmlInclude(typeof(Type01_NativeScanningResolutionValue))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_NominalTransmittingResolutionValue))]
    public class Type01_TransactionImageResolutionDetails : ContainerElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionImageResolutionDetails", Xml_Namespace.Biom);

        #region Constructors

        /// <summary>
        /// Builds an empty instance without a node; MandatoryElements stays unset and Parse does
        /// not run.
        /// </summary>
        public Type01_TransactionImageResolutionDetails() {}

        public Type01_TransactionImageResolutionDetails(XmlNode root, uint recType)
            : base(root, recType)
        {
            // Lists both value types as required children; neither one is optional.
            MandatoryElements = new List<Xml_Information>
            {
                Type01_NativeScanningResolutionValue.Info,
                Type01_NominalTransmittingResolutionValue.Info
            };

            Parse();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sealed because the constructor calls it. A child that appears more than once is added
        /// each time it appears, so duplicates become separate elements.
        /// </summary>
        public sealed override void Parse()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                if (node.Name == Type01_NativeScanningResolutionValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_NativeScanningResolutionValue(node, RecordType));
                }
                else if (node.Name == Type01_NominalTransmittingResolutionValue.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_NominalTransmittingResolutionValue(node, RecordType));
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
